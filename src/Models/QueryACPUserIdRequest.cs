using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 银联用户标识查询请求参数
    /// </summary>
    public class QueryACPUserIdRequest : BaseRequest
    {
        /// <summary>
        /// 接口路径
        /// </summary>
        [JsonIgnore]
        public override string Path => "/v1/netpay/acp/user-id-query";
        /// <summary>
        /// 用户授权码
        /// </summary>
        [JsonProperty("userAuthCode")]
        public string UserAuthCode { get; set; } = null!;
        /// <summary>
        /// 银联支付标识
        /// </summary>
        [JsonProperty("appUpIdentifier")]
        public string AppUpIdentifier { get; set; } = null!;
    }
}
