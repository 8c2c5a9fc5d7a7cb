using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 担保交易完成返回参数
    /// </summary>
    public class WebPaySecureCompleteResult : BaseResult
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
        /// 担保完成金额，单位为分
        /// </summary>
        [JsonProperty("completedAmount")]
        public string? CompletedAmount { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty("status")]
        public string? Status { get; set; }
    }
}
