using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 商户进件结果推送参数
    /// </summary>
    public class ComplexUploadNotifyResult
    {
        /// <summary>
        /// 响应码
        /// </summary>
        [JsonProperty("res_code")]
        public string ResCode { get; set; }
        /// <summary>
        /// 账户号
        /// </summary>
        [JsonProperty("accesser_acct")]
        public string AccesserAcct { get; set; }
        /// <summary>
        /// 银商商户号（非实名认证返回）
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string? UmsRegId { get; set; }
        /// <summary>
        /// 申请状态:0处理中 1处理成功 2处理失败
        /// </summary>
        [JsonProperty("apply_status")]
        public string ApplyStatus { get; set; }
        /// <summary>
        /// 申请状态描述
        /// </summary>
        [JsonProperty("apply_status_msg")]
        public string? ApplyStatusMsg { get; set; }
        /// <summary>
        /// 银商平台商户号（实名认证后返回）
        /// </summary>
        [JsonProperty("mer_no")]
        public string? MerNo { get; set; }
        /// <summary>
        /// 银商平台企业编号（实名认证后返回）
        /// </summary>
        [JsonProperty("company_no")]
        public string? CompanyNo { get; set; }
        /// <summary>
        /// 不通过描述
        /// </summary>
        [JsonProperty("fail_reason")]
        public string? FailReason { get; set; }
        /// <summary>
        /// 收银台商户列表
        /// </summary>
        [JsonProperty("mapp_info_list")]
        public List<ResultMappInfo>? MappInfoList { get; set; }
        /// <summary>
        /// 微信收单编号
        /// </summary>
        [JsonProperty("wechatPayRecordMchntNo")]
        public string? WechatPayRecordMchntNo { get; set; }
        /// <summary>
        /// 支付宝收单编号
        /// </summary>
        [JsonProperty("aliPayRecordMchntNo")]
        public string? AliPayRecordMchntNo { get; set; }
        /// <summary>
        /// 银联收单编号
        /// </summary>
        [JsonProperty("unionPayRecordMchntNo")]
        public string? UnionPayRecordMchntNo { get; set; }
    }

    /// <summary>
    /// 收银台商户列表
    /// </summary>
    public class ResultMappInfo
    {
        /// <summary>
        /// 收银台商户号
        /// </summary>
        [JsonProperty("mapp_no")]
        public string MappNo { get; set; }
        /// <summary>
        /// 绑定终端号
        /// </summary>
        [JsonProperty("term_app_no_list")]
        public string TermAppNoList { get; set; }
        /// <summary>
        /// 内容形式
        /// </summary>
        [JsonProperty("apptype_id")]
        public string ApptypeId { get; set; }
        /// <summary>
        /// 受理卡种与费率信息列表
        /// </summary>
        [JsonProperty("card_type_fee_list")]
        public List<ResultCardTypeFee> CardTypeFeeList { get; set; }
    }

    /// <summary>
    /// 受理卡种与费率信息列表
    /// </summary>
    public class ResultCardTypeFee
    {
        /// <summary>
        /// 受理卡种
        /// </summary>
        [JsonProperty("card_type")]
        public string CardType { get; set; }
        /// <summary>
        /// 认证费率
        /// </summary>
        [JsonProperty("card_fee")]
        public string CardFee { get; set; }
    }
}
