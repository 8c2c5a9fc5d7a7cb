using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 订单查询请求参数
    /// </summary>
    public class QueryOrderRequest : BaseRequest
    {
        /// <summary>
        /// 接口路径
        /// </summary>
        [JsonIgnore]
        public override string Path => "/v1/netpay/query";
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
    }
}
