using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 请求基类
    /// </summary>
    public class BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        [JsonProperty("service")]
        public virtual string Service { get; } = null!;
        /// <summary>
        /// 接入机构标识
        /// </summary>
        [JsonProperty("accesser_id")]
        public string AccesserId { get; set; } = null!;
        /// <summary>
        /// 签名方式
        /// </summary>
        [JsonProperty("sign_type")]
        public string SignType { get; set; } = null!;
        /// <summary>
        /// 请求日期
        /// </summary>
        [JsonProperty("request_date")]
        public string RequestDate { get; set; } = null!;
        /// <summary>
        /// 请求流水号，最长30位
        /// </summary>
        [JsonProperty("request_seq")]
        public string RequestSeq { get; set; } = Guid.NewGuid().ToString("N").Substring(0, 30);
    }
}
