using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 支付宝APP下单请求参数
    /// </summary>
    public class AliPayOrderRequest : BaseRequest
    {
        /// <summary>
        /// 接口路径
        /// </summary>
        [JsonIgnore]
        public override string Path => "/v1/netpay/trade/precreate";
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
        public string TradeType { get; set; } = "APP";
        /// <summary>
        /// 机构产品方商户号
        /// </summary>
        [JsonProperty("instMid")]
        public string InstMid { get; set; } = "APPDEFAULT";
        /// <summary>
        /// 接收交易结果的异步通知回调地址
        /// </summary>
        [JsonProperty("notifyUrl")]
        public string NotifyUrl { get; set; } = null!;
    }
}
