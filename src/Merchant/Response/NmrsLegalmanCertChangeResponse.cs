using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 行内修改法人证件响应
    /// </summary>
    public class NmrsLegalmanCertChangeResponse : BaseResponse
    {
        /// <summary>
        /// 请求流水号
        /// </summary>
        [JsonProperty("request_seq")]
        public string? RequestSeq { get; set; }
        /// <summary>
        /// 接入机构注册号
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string? UmsRegId { get; set; }
    }
}
