using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 微信小程序下单请求参数
    /// </summary>
    public class WeChatMiniRequest : BaseRequest
    {
        /// <summary>
        /// 接口路径
        /// </summary>
        [JsonIgnore]
        public override string Path => "/v1/netpay/wx/unified-order";
        /// <summary>
        /// 商户订单号
        /// </summary>
        [JsonProperty("merOrderId")]
        public string MerOrderId { get; set; } = null!;
        /// <summary>
        /// 订单金额，单位为分
        /// </summary>
        [JsonProperty("totalAmount")]
        public int TotalAmount { get; set; }
        /// <summary>
        /// 交易类型
        /// </summary>
        [JsonProperty("tradeType")]
        public string TradeType { get; set; } = "MINI";
        /// <summary>
        /// 机构产品方商户号
        /// </summary>
        [JsonProperty("instMid")]
        public string InstMid { get; set; } = "MINIDEFAULT";
        /// <summary>
        /// 微信子商户appId
        /// </summary>
        [JsonProperty("subAppId")]
        public string? SubAppId { get; set; }
        /// <summary>
        /// 用户子标识openId
        /// </summary>
        [JsonProperty("subOpenId")]
        public string SubOpenId { get; set; } = null!;
        /// <summary>
        /// 接收交易结果的异步通知回调地址
        /// </summary>
        [JsonProperty("notifyUrl")]
        public string NotifyUrl { get; set; } = null!;
    }
}
