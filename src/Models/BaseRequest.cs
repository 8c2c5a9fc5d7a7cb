using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 请求基类
    /// </summary>
    public abstract class BaseRequest
    {
        /// <summary>
        /// 接口路径
        /// </summary>
        [JsonIgnore]
        public abstract string Path { get; }
        /// <summary>
        /// 报文请求时间，格式yyyy-MM-dd HH:mm:ss
        /// </summary>
        [JsonProperty("requestTimestamp")]
        public string RequestTimestamp { get; set; } = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        /// <summary>
        /// 请求消息流水号
        /// </summary>
        [JsonProperty("msgId")]
        public string? MsgId { get; set; }
        /// <summary>
        /// 商户号
        /// </summary>
        [JsonProperty("mid")]
        public string Mid { get; set; } = null!;
        /// <summary>
        /// 终端号
        /// </summary>
        [JsonProperty("tid")]
        public string Tid { get; set; } = null!;
    }
}
