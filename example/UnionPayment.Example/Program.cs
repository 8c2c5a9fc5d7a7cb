// Example: the library against the running stand-in (see README).
//   dotnet run --project example/UnionPayment.Example -- [stand-in address] [certificate folder]
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using QuasaRio.UnionPayment;
using QuasaRio.UnionPayment.Finance;
using QuasaRio.UnionPayment.Finance.Request;
using QuasaRio.UnionPayment.Merchant;
using QuasaRio.UnionPayment.Merchant.Request;
using QuasaRio.UnionPayment.Models;
using QuasaRio.UnionPayment.Payment;

var url = args.Length > 0 ? args[0].TrimEnd('/') : "http://127.0.0.1:5080";
// The second argument names the folder that holds merchant.pfx and platform.cer. It defaults to
// "certs", resolved against the working directory.
var certs = args.Length > 1 ? args[1] : "certs";
var services = new ServiceCollection().AddUnionPayment(o =>
{
    o.BaseUrl = new Uri(url + "/");
    o.AppID = "stub-app-id";
    o.AppKey = "stub-app-key";
    o.MerchantRegUrl = new Uri(url + "/self-contract-nmrs/interface/autoReg");
    o.AccesserId = "stub-accesser";
    o.AccesserKey = "stubaccesserkey123456789";
    o.BusinessUrl = new Uri(url + "/channel/Business/UnifyMulti/{0}");
    o.BusinessPrivateKeyFile = Path.Combine(certs, "merchant.pfx");
    o.BusinessPrivateKeyPwd = "stub-cert-pwd";
    o.BusinessPublicKeyFile = Path.Combine(certs, "platform.cer");
}).BuildServiceProvider();
// Writes the title and the reply serialized as one line of JSON.
void Print(string title, object reply) => Console.WriteLine($"{title}: {JsonConvert.SerializeObject(reply)}");

var payment = services.GetRequiredService<IUnionPayment>();
// "EX" plus 17 digits of local time, down to the millisecond, gives a 19-character id. Runs less
// than a millisecond apart would repeat it.
var orderId = "EX" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
Print("微信JS下单", await payment.PlaceOrder(new WeChatUnifiedRequest { MerOrderId = orderId, TotalAmount = 100, SubAppId = "wx-app", SubOpenId = "openid-1", NotifyUrl = "http://127.0.0.1/notify", Mid = "mid-1", Tid = "tid-1" }));
// Reuses orderId so the query looks up the order placed just above.
Print("订单查询", await payment.QueryOrder(new QueryOrderRequest { MerOrderId = orderId, InstMid = "YUEDANDEFAULT", Mid = "mid-1", Tid = "tid-1" }));

var merchants = services.GetRequiredService<IMerchantTools>();
// The same orderId also serves as AccesserUserId.
var registered = await merchants.RegisterMerchant(new ComplexUploadRequest
{
    AccesserUserId = orderId, RegMerType = "00", LegalName = "张三", LegalIdcardNo = "110101199001011234", LegalMobile = "13800000000",
    LegalCardDeadline = "2035-01-01", ShopName = "张三小吃", BankNo = "102100000030", BankAcctType = "0", BankAcctNo = "6222000000000001",
    BankAcctName = "张三", ShopProvinceId = "110000", ShopCityId = "110100", ShopCountryId = "110101", MccCode = "5812",
    Product = [new Product { ProductId = "8" }],
    PicList = [new PicInfo { DocumentType = "0001", DocumentName = "法人身份证", FilePath = "/pic/id.png", FileSize = "1024" }],
});
Print("商户进件", registered);
// UmsRegId is nullable on the response. The ! only silences the compiler and passes on whatever
// value came back.
Print("进件查询", await merchants.QueryMerchant(new ApplyQryRequest { UmsRegId = registered.UmsRegId! }));

// All three services come from the one provider built above, so they share a single options setup.
var finance = services.GetRequiredService<IUnionFinance>();
Print("商户余额", await finance.PaymentOnMerchantAmtQuery(new PaymentOnMerchantAmtQuery { MerNo = "898100000000001", AcctType = "1" }));
