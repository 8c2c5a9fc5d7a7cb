using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 变更支付主配置信息_共同确认
    /// </summary>
    public class AlterSignResponse : BaseResponse
    {
        /// <summary>
        /// 接入机构注册号
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string UmsRegId { get; set; }
        /// <summary>
        /// 请求流水号
        /// </summary>
        [JsonProperty("request_seq")]
        public string RequestSeq { get; set; }
        /// <summary>
        /// 申请状态
        /// </summary>
        [JsonProperty("apply_status")]
        public string ApplyStatus { get; set; }
        /// <summary>
        /// 申请状态描述
        /// </summary>
        [JsonProperty("apply_status_msg")]
        public string ApplyStatusMsg { get; set; }
        /// <summary>
        /// 不通过原因描述
        /// </summary>
        [JsonProperty("fail_reason")]
        public string FailReason { get; set; }
    }
}
