using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 资料变更查询响应
    /// </summary>
    public class AlterQryResponse : BaseResponse
    {
        /// <summary>
        /// 接入机构申请单号
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string UmsRegId { get; set; }
        /// <summary>
        /// 资料变更记录列表
        /// </summary>
        [JsonProperty("alterQryList")]
        public List<AlterQueryInfo> AlterQryList { get; set; }
        /// <summary>
        /// 银商平台商户号
        /// </summary>
        [JsonProperty("mchnt_id")]
        public string MchntId { get; set; }
        /// <summary>
        /// 收银台商户模式列表
        /// </summary>
        [JsonProperty("mapp_info_list")]
        public List<QryMappInfo> MappInfoList { get; set; }


    }

    /// <summary>
    /// 资料变更记录
    /// </summary>
    public class AlterQueryInfo
    {
        /// <summary>
        /// 接入机构申请单号
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string UmsRegId { get; set; }
        /// <summary>
        /// 请求流水号,前缀AAA
        /// </summary>
        [JsonProperty("request_seq")]
        public string RequestSeq { get; set; }
        /// <summary>
        ///申请状态:
        ///0:处理中
        ///1:处理成功
        ///2:处理失败
        /// </summary>
        [JsonProperty("apply_status")]
        public string ApplyStatus { get; set; }
        /// <summary>
        ///申请状态描述
        /// </summary>
        [JsonProperty("apply_status_msg")]
        public string ApplyStatusMsg { get; set; }
        /// <summary>
        ///不通过原因
        /// </summary>
        [JsonProperty("fail_reason")]
        public string FailReason { get; set; }

    }

    /// <summary>
    /// 收银台商户模式
    /// </summary>
    public class QryMappInfo
    {
        /// <summary>
        /// 收银台商户号
        /// </summary>
        [JsonProperty("mapp_no")]
        public string MappNo { get; set; }
        /// <summary>
        /// 子商户号列表
        /// </summary>
        [JsonProperty("submchnt_info_list")]
        public List<SubMerchantInfo> SubmchntInfoList { get; set; }
    }

    /// <summary>
    /// 子商户号列表
    /// </summary>
    public class SubMerchantInfo
    {
        /// <summary>
        ///子商户代码
        /// </summary>
        [JsonProperty("submchntId")]
        public string SubmchntId { get; set; }

        /// <summary>
        ///子商户名称
        /// </summary>
        [JsonProperty("submchntName")]
        public string SubmchntName { get; set; }
        /// <summary>
        /// 子商户简称
        /// </summary>
        [JsonProperty("submchntBriefName")]
        public string SubmchntBriefName { get; set; }
        /// <summary>
        /// 绑定终端列表
        /// </summary>
        [JsonProperty("term_app_no_list")]
        public string TermAppNoList { get; set; }
    }
}
