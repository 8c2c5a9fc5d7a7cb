using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 银联用户标识查询返回参数
    /// </summary>
    public class QueryACPUserIdResult : BaseResult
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
        /// 银联用户标识
        /// </summary>
        [JsonProperty("userId")]
        public string? UserId { get; set; }
    }
}
