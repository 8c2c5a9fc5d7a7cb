using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 对公账户打款验证响应
    /// </summary>
    public class RequestAccountVerifyResponse : BaseResponse
    {
        /// <summary>
        /// 请求流水号
        /// </summary>
        [JsonProperty("request_seq")]
        public string? RequestSeq { get; set; }
    }
}
