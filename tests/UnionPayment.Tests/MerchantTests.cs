/*
 * Exercises the merchant tools against the stub platform that the shared Platform fixture runs.
 * Application builds a complete registration request with a new AccesserUserId on each call, and
 * Pics builds a one-picture list. Open fetches a link the tools return and parses the body as
 * JSON. SignedMerchant chains registration, opening the sign link and a query, which gives later
 * tests a merchant that already has a merchant number. In these tests, failures come back as
 * unsuccessful replies, except a too-short accesser key, which throws.
 */
using Newtonsoft.Json.Linq;
using QuasaRio.UnionPayment.Merchant;
using QuasaRio.UnionPayment.Merchant.Request;

namespace UnionPayment.Tests;

/// <summary>
/// xUnit creates one Platform for this class and hands it to every new instance, so all tests here
/// talk to the same running stub.
/// </summary>
public class MerchantTests(Platform platform) : IClassFixture<Platform>
{
    readonly IMerchantTools tools = platform.Get<IMerchantTools>();

    /// <summary>
    /// FileSize is fixed at "3", the same size the onboarding test expects for its three-byte
    /// upload.
    /// </summary>
    static List<PicInfo> Pics(string path) => [new PicInfo { DocumentType = "0001", DocumentName = "法人身份证", FilePath = path, FileSize = "3" }];

    /// <summary>
    /// bnfList is passed through as given, so null, an empty list and a filled list all reach
    /// RegisterMerchant unchanged.
    /// </summary>
    ComplexUploadRequest Application(List<BnfInfo>? bnfList = null) => new()
    {
        AccesserUserId = Guid.NewGuid().ToString("N"), RegMerType = "00", LegalName = "张三", LegalIdcardNo = "110101199001011234",
        LegalMobile = "13800000000", LegalCardDeadline = "2035-01-01", ShopName = "张三小吃", BankNo = "102100000030", BankAcctType = "0",
        BankAcctNo = "6222000000000001", BankAcctName = "张三", ShopProvinceId = "110000", ShopCityId = "110100", ShopCountryId = "110101",
        MccCode = "5812", Product = [new Product { ProductId = "8" }], PicList = Pics("/pic/a.png"), BnfList = bnfList,
    };

    /// <summary>
    /// Used for links the tools build, such as sign links and the area-data download link;
    /// JObject.Parse throws if the body is not a JSON object.
    /// </summary>
    async Task<JObject> Open(string link) => JObject.Parse(await platform.Http.GetStringAsync(link));

    /// <summary>
    /// Registers a merchant and opens its sign link; gives its ums_reg_id and mer_no.
    /// </summary>
    async Task<(string UmsRegId, string MerNo)> SignedMerchant(ComplexUploadRequest? request = null)
    {
        var registered = await tools.RegisterMerchant(request ?? Application());
        await Open(tools.RegisterMerchantConfirm(new AgreementSignRequest { UmsRegId = registered.UmsRegId! }));
        // Queried only after the link is opened: the onboarding test shows MerNo stays null until
        // signing, and later tests need a real merchant number.
        var merchant = await tools.QueryMerchant(new ApplyQryRequest { UmsRegId = registered.UmsRegId! });
        return (registered.UmsRegId!, merchant.MerNo);
    }

    [Fact]
    public async Task Onboarding_RegisteredMerchantIsFoundAndSignedByItsLink()
    {
        // Uploads three bytes as a data-URL; the reply must give "png" as the type and "3" as the
        // size.
        var pic = await tools.UploadPic(new PicUploadRequest { PicBase64 = "data:image/png;base64," + Convert.ToBase64String([1, 2, 3]) });
        var request = Application();
        // Registration then uses the path the stub gave the uploaded picture, replacing the fixed
        // path that Application sets.
        request.PicList = Pics(pic.FilePath!);
        var logs = new Logs();
        // A separate tools instance writes into its own Logs, so the log checks below see only
        // this registration.
        var registered = await platform.Get<IMerchantTools>(logs: logs).RegisterMerchant(request);
        // Checked between registering and signing: status "00" and no merchant number yet.
        var before = await tools.QueryMerchant(new ApplyQryRequest { UmsRegId = registered.UmsRegId! });
        // Opening the link is what signs the application; its reply carries res_code and the
        // mer_no that the later query must echo.
        var signed = await Open(tools.RegisterMerchantConfirm(new AgreementSignRequest { UmsRegId = registered.UmsRegId! }));
        var after = await tools.QueryMerchant(new ApplyQryRequest { UmsRegId = registered.UmsRegId! });

        Assert.Equal((true, "png", "3"), (pic.IsSuccess, pic.FileType, pic.FileSize));
        Assert.True(registered.IsSuccess);
        Assert.Equal(("00", null, "张三小吃"), (before.ApplyStatus, before.MerNo, before.MchntName));
        Assert.Equal("0000", (string?)signed["res_code"]);
        Assert.Equal("01", after.ApplyStatus);
        Assert.Equal((string?)signed["mer_no"], after.MerNo);
        // Registration must log a line with the checked marker text, and no logged line may
        // contain the request's LegalIdcardNo.
        Assert.Contains(logs.Lines, line => line.Contains("上送参数"));
        Assert.DoesNotContain(logs.Lines, line => line.Contains(request.LegalIdcardNo));
    }

    [Fact]
    public async Task AccountChecks_PassOnlyWithTheAmountRemitted()
    {
        var (umsRegId, _) = await SignedMerchant();
        var account = Guid.NewGuid().ToString("N");
        // Reads back what the stub remitted to this account; the account id is a new Guid, so the
        // amount belongs to this test alone.
        Task<long> Remitted() => platform.Http.GetStringAsync($"{platform.Url}/stub/remit/{account}").ContinueWith(t => (long)JObject.Parse(t.Result)["trans_amt"]!);

        Assert.True((await tools.RequestAccountVerify(new RequestAccountVerifyRequest { UmsRegId = umsRegId, CompanyAccount = account })).IsSuccess);
        var first = await Remitted();
        // One unit above the remitted amount must fail and the exact amount must pass: if 37 was
        // remitted, 38 is refused and 37 accepted.
        var wrong = await tools.CompanyAccountVerify(new CompanyAccountVerifyRequest { UmsRegId = umsRegId, CompanyAccount = account, TransAmt = (int)first + 1 });
        var right = await tools.CompanyAccountVerify(new CompanyAccountVerifyRequest { UmsRegId = umsRegId, CompanyAccount = account, TransAmt = (int)first });
        // An account change sends a second remittance, which is read back and verified the same
        // way.
        Assert.True((await tools.AcctChangeSend(new AcctchangeSendAmtRequest { UmsRegId = umsRegId, CompanyAccount = account })).IsSuccess);
        var second = await Remitted();
        var change = await tools.AcctChangeVerify(new AcctchangeVerifyAmtRequest { UmsRegId = umsRegId, CompanyAccount = account, TransAmt = (int)second });
        var detail = await tools.QueryCompanyAccount(new NmrsQryEntpAccountDetailRequest { UmsRegId = umsRegId, CompanyAccount = account });

        Assert.Equal((false, true, true), (wrong.IsSuccess, right.IsSuccess, change.IsSuccess));
        // The balance is the sum of both remittances as a string; for example, 37 and 52 give
        // "89".
        Assert.Equal((first + second).ToString(), detail.AccountBalance);
    }

    [Fact]
    public async Task ChangingAMerchant_IsConfirmedByLinkOrAutomatically()
    {
        var (_, merNo) = await SignedMerchant();
        // Builds the same change each time, so the one merchant gets two separate alteration
        // requests.
        ComplexAlterAcctinfoRequest Alteration() => new() { MerNo = merNo, AlterBankAcctNo = "6222000000000002", AlterBankNo = "105100000017", PicList = Pics("/pic/b.png") };
        var byLink = await tools.AlterMerchant(Alteration());
        var automatic = await tools.AlterMerchant(Alteration());
        // Queried by the first alteration's UmsRegId, yet the list holds two entries, both "0",
        // and MchntId is the merchant number, so the result covers all of the merchant's
        // alterations.
        var pending = await tools.QueryAlterMerchant(new AlterQryRequest { UmsRegId = byLink.UmsRegId });
        // The first alteration is signed by opening its link and the second by automatic mode,
        // whose reply already carries status "1".
        await Open(tools.AlterMerchantConfirm(new AlterSignRequest { UmsRegId = byLink.UmsRegId }));
        var auto = await tools.AlterMerchantConfirmAutoMode(new AlterSignRequest { UmsRegId = automatic.UmsRegId });
        var done = await tools.QueryAlterMerchant(new AlterQryRequest { UmsRegId = byLink.UmsRegId });
        // An unknown merchant number gives an unsuccessful reply rather than an exception.
        var unknown = await tools.AlterMerchant(new ComplexAlterAcctinfoRequest { MerNo = "000", AlterBankAcctNo = "1", AlterBankNo = "1", PicList = Pics("/pic/b.png") });

        Assert.Equal(merNo, pending.MchntId);
        Assert.Equal(["0", "0"], pending.AlterQryList.Select(a => a.ApplyStatus));
        Assert.Equal((true, "1"), (auto.IsSuccess, auto.ApplyStatus));
        Assert.Equal(["1", "1"], done.AlterQryList.Select(a => a.ApplyStatus));
        Assert.False(unknown.IsSuccess);
    }

    [Fact]
    public async Task CertificateChanges_AreStoredThenSigned()
    {
        var (_, merNo) = await SignedMerchant();
        // There are three kinds of change: merchant and Legalman card data together, merchant card
        // only, and Legalman card only. Each kind gets its own UmsRegId.
        var both = await tools.ChangeNmrsCert(new NmrsCertChangeRequest
        {
            MerNo = merNo, MerchantCardPics = Pics("/pic/c.png"), MerchantCardExpireDate = "2036-01-01", MerchantRegistryName = "张三小吃",
            MerchantProvince = "110000", MerchantCity = "110100", MerchantCounty = "110101", MerchantDetailAddress = "西单1号",
            LegalmanCardPics = Pics("/pic/d.png"), LegalmanCardExpireDate = "2036-01-01", LegalmanCardType = "1", LegalmanName = "张三", LegalmanCardNo = "110101199001011234",
        });
        var shop = await tools.ChangeNmrsMchntCert(new NmrsMchntCertChangeRequest
        {
            MerNo = merNo, MerchantCardPics = Pics("/pic/c.png"), MerchantCardExpireDate = "2036-01-01", MerchantRegistryName = "张三小吃",
            MerchantProvince = "110000", MerchantCity = "110100", MerchantCounty = "110101", MerchantDetailAddress = "西单1号",
        });
        var legal = await tools.ChangeNmrsLegalmanCert(new NmrsLegalmanCertChangeRequest { MerNo = merNo, LegalmanCardPics = Pics("/pic/d.png"), LegalmanCardExpireDate = "2036-01-01" });
        // Signs all three concurrently; Task.WhenAll keeps the results in input order, and each
        // must succeed with status "01".
        var signs = await Task.WhenAll(new[] { both.UmsRegId, shop.UmsRegId, legal.UmsRegId }.Select(id => tools.ChangeNmrsCertSign(new NmrsCertChangeSignRequest { UmsRegId = id! })));
        var unknown = await tools.ChangeNmrsLegalmanCert(new NmrsLegalmanCertChangeRequest { MerNo = "000", LegalmanCardPics = Pics("/pic/d.png"), LegalmanCardExpireDate = "2036-01-01" });

        Assert.True(both.IsSuccess && shop.IsSuccess && legal.IsSuccess);
        Assert.All(signs, sign => Assert.Equal((true, "01"), (sign.IsSuccess, sign.ApplyStatus)));
        Assert.False(unknown.IsSuccess);
    }

    [Fact]
    public async Task LookUps_AnswerBranchesBeneficiariesAndAreas()
    {
        // For this area code and keyword, the stub must answer with exactly these two branch
        // names, in this order.
        var branches = await tools.QueryBranchBank(new BranchBankRequest { AreaCode = "1000", Key = "工商银行" });
        var registered = await tools.RegisterMerchant(Application([
            new BnfInfo { BnfName = "李四", BnfCertno = "1", BnfCertExpire = "2035-01-01", BnfCertType = "1", BnfHomeAddr = "北京" },
            new BnfInfo { BnfName = "王五", BnfCertno = "2", BnfCertExpire = "2035-01-01", BnfCertType = "1", BnfHomeAddr = "北京" },
        ]));
        // The beneficiary names registered above come back joined by a comma, in registration
        // order.
        var bnf = await tools.QueryBfnNameList(new BfnNameListQryRequest { UmsRegId = registered.UmsRegId! });
        // QueryAreaData gives a link rather than data; fetching it returns JSON whose data array
        // holds objects with a name.
        var provinces = await Open(tools.QueryAreaData(new DataDownloadRequest { DataType = "province" }));

        Assert.Equal(["中国工商银行北京西单支行", "中国工商银行北京王府井支行"], branches.BranchBankList.Select(b => b.BankBranchName));
        Assert.Equal("李四,王五", bnf.BfnNameList);
        Assert.Contains("北京市", provinces["data"]!.Select(p => (string?)p["name"]));
    }

    [Fact]
    public async Task RegisterMerchant_SendsAnEmptyBnfListAsNone()
    {
        // The list is empty on purpose; after registration the request's BnfList is null, so the
        // call changes the caller's object.
        var request = Application([]);
        var registered = await tools.RegisterMerchant(request);

        Assert.True(registered.IsSuccess);
        Assert.Null(request.BnfList);
    }

    [Fact]
    public async Task Failures_ComeBackAsRepliesOrThrowBeforeSending()
    {
        // A different accesser key of the same 24-character length gets one of the two listed
        // refusal codes.
        var wrongKey = await platform.Get<IMerchantTools>(o => o.AccesserKey = "otheraccesserkey12345678").RegisterMerchant(Application());
        // Port 1 on loopback is expected to have no listener. The failed connection must come back
        // as an unsuccessful reply whose ResMsg starts with the library's fixed prefix.
        var unreachable = await platform.Get<IMerchantTools>(o => o.MerchantRegUrl = new Uri("http://127.0.0.1:1/autoReg")).RegisterMerchant(Application());
        // Resolving tools with a short key does not throw; the key is rejected only when a call is
        // made.
        var shortKey = platform.Get<IMerchantTools>(o => o.AccesserKey = "short");

        Assert.Contains(wrongKey.ResCode, new[] { "1005", "1001" });
        Assert.False(unreachable.IsSuccess);
        Assert.StartsWith("[银联]请求结果异常", unreachable.ResMsg);
        // RegisterMerchant throws through its task, while RegisterMerchantConfirm, which returns
        // the link directly, throws at once.
        await Assert.ThrowsAsync<ArgumentException>(() => shortKey.RegisterMerchant(Application()));
        Assert.Throws<ArgumentException>(() => shortKey.RegisterMerchantConfirm(new AgreementSignRequest { UmsRegId = "1" }));
    }
}
