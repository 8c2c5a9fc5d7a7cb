using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 资料变更结果_商户状态推送参数
    /// </summary>
    public class AlterNotifyResult
    {
        /// <summary>
        /// 产品类型
        /// </summary>
        [JsonProperty("service_type")]
        public string ServiceType { get; set; }
        /// <summary>
        /// 商户号
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string UmsRegId { get; set; }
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
        /// 不通过原因
        /// </summary>
        [JsonProperty("fail_reason")]
        public string FailReason { get; set; }
        /// <summary>
        /// 变更方式
        /// </summary>
        [JsonProperty("change_type")]
        public string ChangeType { get; set; }
        /// <summary>
        /// 账户号
        /// </summary>
        [JsonProperty("accesser_acct")]
        public string AccesserAcct { get; set; }

    }
}
