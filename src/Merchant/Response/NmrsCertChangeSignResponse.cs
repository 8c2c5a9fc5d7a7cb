using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 行内修改证件签约响应
    /// </summary>
    public class NmrsCertChangeSignResponse : BaseResponse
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
        /// <summary>
        /// 申请状态
        /// </summary>
        [JsonProperty("apply_status")]
        public string? ApplyStatus { get; set; }
        /// <summary>
        /// 申请状态描述
        /// </summary>
        [JsonProperty("apply_status_msg")]
        public string? ApplyStatusMsg { get; set; }
    }
}
