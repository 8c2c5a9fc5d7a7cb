using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 微信JS下单返回参数
    /// </summary>
    public class WeChatUnifiedResult : BaseResult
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
        /// 订单金额，单位为分
        /// </summary>
        [JsonProperty("totalAmount")]
        public string? TotalAmount { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty("status")]
        public string? Status { get; set; }
        /// <summary>
        /// 调起JS支付请求参数
        /// </summary>
        [JsonProperty("jsPayRequest")]
        public object? JsPayRequest { get; set; }
    }
}
