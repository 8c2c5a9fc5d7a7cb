using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 退款请求参数
    /// </summary>
    public class RefundOrderRequest : BaseRequest
    {
        /// <summary>
        /// 接口路径
        /// </summary>
        [JsonIgnore]
        public override string Path => "/v1/netpay/refund";
        /// <summary>
        /// 商户订单号
        /// </summary>
        [JsonProperty("merOrderId")]
        public string MerOrderId { get; set; } = null!;
        /// <summary>
        /// 机构产品方商户号
        /// </summary>
        [JsonProperty("instMid")]
        public string InstMid { get; set; } = null!;
        /// <summary>
        /// 退款订单号
        /// </summary>
        [JsonProperty("refundOrderId")]
        public string RefundOrderId { get; set; } = null!;
        /// <summary>
        /// 退款金额，单位为分
        /// </summary>
        [JsonProperty("refundAmount")]
        public int RefundAmount { get; set; }
    }
}
