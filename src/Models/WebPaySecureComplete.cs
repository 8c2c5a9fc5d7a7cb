using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 担保交易完成请求参数
    /// </summary>
    public class WebPaySecureComplete : BaseRequest
    {
        /// <summary>
        /// 接口路径
        /// </summary>
        [JsonIgnore]
        public override string Path => "/v1/netpay/secure-complete";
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
        /// 担保完成金额，单位为分
        /// </summary>
        [JsonProperty("completedAmount")]
        public int CompletedAmount { get; set; }
    }
}
