using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 退款返回参数
    /// </summary>
    public class RefundOrderResult : BaseResult
    {
        /// <summary>
        /// 错误代码
        /// </summary>
        [JsonProperty("errCode")]
        public string? ErrCode { get; set; }
        /// <summary>
        /// 错误原因
        /// </summary>
        [JsonProperty("errMsg")]
        public string? ErrMsg { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        [JsonProperty("merOrderId")]
        public string? MerOrderId { get; set; }
        /// <summary>
        /// 退款订单号
        /// </summary>
        [JsonProperty("refundOrderId")]
        public string? RefundOrderId { get; set; }
        /// <summary>
        /// 退款金额，单位为分
        /// </summary>
        [JsonProperty("refundAmount")]
        public string? RefundAmount { get; set; }
        /// <summary>
        /// 退款状态
        /// </summary>
        [JsonProperty("refundStatus")]
        public string? RefundStatus { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty("status")]
        public string? Status { get; set; }
    }
}
