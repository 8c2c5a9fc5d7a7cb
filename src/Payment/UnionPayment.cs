/*
 * Turns typed request models into either a signed browser URL or a signed JSON POST to the
 * gateway, and parses the reply into the matching result model. The web pay, WeChat H5 and Alipay
 * H5 orders only build a URL with UnionTools.CreatePageUrl and make no network call. Every other
 * operation goes through Request, which serializes the model, signs the body with
 * UnionTools.CreateAuthorization, posts it to the model's Path under BaseUrl and deserializes the
 * reply. AppID, AppKey and BaseUrl all come from the UnionOptions read in the constructor.
 */
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using QuasaRio.UnionPayment.Models;

namespace QuasaRio.UnionPayment.Payment;

public class UnionPayment : IUnionPayment
{
    private readonly ILogger<UnionPayment> logger;
    private readonly IHttpClientFactory httpClientFactory;
    private readonly UnionOptions unionOptions;

    public UnionPayment(ILogger<UnionPayment> logger, IHttpClientFactory httpClientFactory, IOptions<UnionOptions> options)
    {
        this.httpClientFactory = httpClientFactory;
        this.logger = logger;
        // Options are read once here, so later changes to the configured UnionOptions are not seen
        // by this instance, which the registration makes a singleton.
        unionOptions = options.Value;
    }
    #region 版本1.2.3
    /// <summary>
    /// 网页支付
    /// </summary>
    /// <param name="webPayRequest"></param>
    /// <returns></returns>
    public Task<WebPayResult> PlaceOrder(WebPayRequest webPayRequest)
    {
        var basis = unionOptions.BaseUrl;
        // Path.Combine returns its second argument unchanged when that argument is rooted, so a
        // Path starting with '/' replaces BaseUrl's own path, and the URL becomes BaseUrl's scheme
        // and authority plus Path.
        var path = Path.Combine(basis.AbsolutePath, webPayRequest.Path);
        var url = $"{basis.Scheme}://{basis.Authority}{path}";
        // Nulls are left out here, and this exact string is what gets hashed and placed in the
        // URL, so changing the serializer settings changes the signed content.
        var body = JsonConvert.SerializeObject(webPayRequest, new JsonSerializerSettings()
        {
            NullValueHandling = NullValueHandling.Ignore
        });
        var resultUrl = UnionTools.CreatePageUrl(url, unionOptions.AppID, unionOptions.AppKey, body);
        // No request is sent; the result only carries the signed URL, whose query string holds the
        // order JSON and its signature.
        return Task.FromResult(new WebPayResult { RequestWebUrl = resultUrl });
    }

    /// <summary>
    /// 微信统一下单
    /// </summary>
    /// <param name="weChatUnifiedRequest"></param>
    /// <returns></returns>
    public async Task<WeChatUnifiedResult> PlaceOrder(WeChatUnifiedRequest weChatUnifiedRequest) => await Request<WeChatUnifiedRequest, WeChatUnifiedResult>(MethodBase.GetCurrentMethod(), weChatUnifiedRequest) ?? new WeChatUnifiedResult();

    /// <summary>
    /// 微信小程序下单
    /// </summary>
    /// <param name="weChatMiniRequest"></param>
    /// <returns></returns>
    public async Task<WeChatMiniResult> PlaceOrder(WeChatMiniRequest weChatMiniRequest) => await Request<WeChatMiniRequest, WeChatMiniResult>(MethodBase.GetCurrentMethod(), weChatMiniRequest) ?? new WeChatMiniResult();

    /// <summary>
    /// 微信H5下单
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public Task<WebPayResult> PlaceOrder(WeChatH5Request request)
    {
        var basis = unionOptions.BaseUrl;
        var path = Path.Combine(basis.AbsolutePath, request.Path);
        var url = $"{basis.Scheme}://{basis.Authority}{path}";
        // Unlike PlaceOrder(WebPayRequest), default settings are used, so null properties are
        // written as JSON null and become part of the signed content.
        var body = JsonConvert.SerializeObject(request);
        var resultUrl = UnionTools.CreatePageUrl(url, unionOptions.AppID, unionOptions.AppKey, body);
        return Task.FromResult(new WebPayResult { RequestWebUrl = resultUrl });
    }
    /// <summary>
    /// 支付宝下单
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public async Task<AliPayOrderResult> PlaceOrder(AliPayOrderRequest request) => await Request<AliPayOrderRequest, AliPayOrderResult>(MethodBase.GetCurrentMethod(), request) ?? new AliPayOrderResult();

    /// <summary>
    /// 支付宝小程序下单
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public async Task<AliPayMiniOrderResult> PlaceOrder(AliPayMiniOrderRequest request) => await Request<AliPayMiniOrderRequest, AliPayMiniOrderResult>(MethodBase.GetCurrentMethod(), request) ?? new AliPayMiniOrderResult();

    /// <summary>
    /// 支付宝H5下单
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public Task<WebPayResult> PlaceOrder(AliPayH5OrderRequest request)
    {
        var basis = unionOptions.BaseUrl;
        var path = Path.Combine(basis.AbsolutePath, request.Path);
        var url = $"{basis.Scheme}://{basis.Authority}{path}";
        // As in the WeChat H5 order, nulls stay in the signed JSON, and int and bool fields such
        // as TotalAmount are written even when left at 0 or false.
        var body = JsonConvert.SerializeObject(request);
        var resultUrl = UnionTools.CreatePageUrl(url, unionOptions.AppID, unionOptions.AppKey, body);
        return Task.FromResult(new WebPayResult { RequestWebUrl = resultUrl });
    }

    /// <summary>
    /// 银联JS支付
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public async Task<AcpPayResult> PlaceOrder(AcpPayRequest request) => await Request<AcpPayRequest, AcpPayResult>(MethodBase.GetCurrentMethod(), request) ?? new AcpPayResult();
    /// <summary>
    /// 订单关闭
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public async Task<CloseOrderResult> CloseOrder(CloseOrderRequest request) => await Request<CloseOrderRequest, CloseOrderResult>(MethodBase.GetCurrentMethod(), request) ?? new CloseOrderResult();
    /// <summary>
    /// 订单查询
    /// </summary>
    /// <param name="queryOrderRequest"></param>
    /// <returns></returns>
    public async Task<QueryOrderResult> QueryOrder(QueryOrderRequest queryOrderRequest) => await Request<QueryOrderRequest, QueryOrderResult>(MethodBase.GetCurrentMethod(), queryOrderRequest) ?? new QueryOrderResult();
    /// <summary>
    /// 退款订单查询
    /// </summary>
    /// <param name="queryRefundOrderRequest"></param>
    /// <returns></returns>
    public async Task<QueryRefundOrderResult> QueryRefundOrder(QueryRefundOrderRequest queryRefundOrderRequest) => await Request<QueryRefundOrderRequest, QueryRefundOrderResult>(MethodBase.GetCurrentMethod(), queryRefundOrderRequest) ?? new QueryRefundOrderResult();
    /// <summary>
    /// 退款
    /// </summary>
    /// <param name="refundOrderRequest"></param>
    /// <returns></returns>
    public async Task<RefundOrderResult> RefundOrder(RefundOrderRequest refundOrderRequest) => await Request<RefundOrderRequest, RefundOrderResult>(MethodBase.GetCurrentMethod(), refundOrderRequest) ?? new RefundOrderResult();

    /// <summary>
    /// 个人消费者id查询
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public async Task<QueryACPUserIdResult> QueryACPUserId(QueryACPUserIdRequest request) => await Request<QueryACPUserIdRequest, QueryACPUserIdResult>(MethodBase.GetCurrentMethod(), request) ?? new QueryACPUserIdResult();

    /// <summary>
    /// 担保交易取消
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public async Task<WebPaySecureCancelResult> WebPaySecureCancel(WebPaySecureCancel request) => await Request<WebPaySecureCancel, WebPaySecureCancelResult>(MethodBase.GetCurrentMethod(), request) ?? new WebPaySecureCancelResult();

    /// <summary>
    /// 担保交易确认
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    public async Task<WebPaySecureCompleteResult> WebPaySecureComplete(WebPaySecureComplete request) => await Request<WebPaySecureComplete, WebPaySecureCompleteResult>(MethodBase.GetCurrentMethod(), request) ?? new WebPaySecureCompleteResult();
    #endregion
    /// <summary>
    /// Shared POST path for every operation that is not a page order; the body string is built once
    /// and used both for the signature and as the request content, so the signature matches the
    /// sent bytes exactly.
    /// </summary>
    private async Task<TR> Request<T, TR>(MethodBase? method, T obj) where T : BaseRequest where TR : BaseResult
    {
        // Builds a log prefix from the declaring type name of the calling method: '+<' becomes '.'
        // and everything from the last '>' is cut, so a name like
        // 'A.UnionPayment+<QueryOrder>d__9' yields 'A.UnionPayment.QueryOrder'.
        var mname = method?.DeclaringType?.FullName?.Replace("+<", ".") ?? typeof(TR).FullName;
        mname = mname?[..(mname.LastIndexOf(">"))] ?? "";
        string body = JsonConvert.SerializeObject(obj, new JsonSerializerSettings()
        {
            NullValueHandling = NullValueHandling.Ignore
        });
        // The request log and the reply log both carry MsgId in brackets, so a request can be
        // paired with its reply.
        logger.LogInformation($"{mname}:银联线下上送参数[{obj.MsgId}]:{body}");
        // A new client is taken from the factory on each call, so the BaseAddress and signed
        // header set below apply only to this request.
        HttpClient httpClient = httpClientFactory.CreateClient();
        httpClient.BaseAddress = unionOptions.BaseUrl;
        httpClient.DefaultRequestHeaders.Add("Authorization", UnionTools.CreateAuthorization(unionOptions.AppID, unionOptions.AppKey, body));
        var stringContent = new StringContent(body, Encoding.UTF8, "application/json");
        // A Path such as '/v1/netpay/acp/js-pay' starts with '/', so it resolves against the host
        // root of BaseAddress, and any path segment in BaseUrl is dropped.
        var ret = await httpClient.PostAsync(obj.Path, stringContent);
        // The reply is read and parsed whatever the HTTP status code is; a failure only shows in
        // the result's own fields, such as ErrCode and ErrMsg on AcpPayResult.
        var retJson = await ret.Content.ReadAsStringAsync();
        logger.LogInformation($"{mname}:银联线下返回参数[{obj.MsgId}]:{retJson}");
        // DeserializeObject can return null, for example on an empty body; each public caller
        // above replaces that with an empty result through ??.
        return JsonConvert.DeserializeObject<TR>(retJson)!;
    }

}
