using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 商户进件状态查询响应
    /// </summary>
    public class ApplyQryResponse : BaseResponse
    {
        /// <summary>
        /// 账户号
        /// </summary>
        [JsonProperty("accesser_acct")]
        public string AccesserAcct { get; set; }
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
        /// 银商平台内的商户号
        /// </summary>
        [JsonProperty("mer_no")]
        public string MerNo { get; set; }
        /// <summary>
        /// 商户名称
        /// </summary>
        [JsonProperty("mchntName")]
        public string MchntName { get; set; }
        /// <summary>
        /// 银商平台企业编号
        /// </summary>
        [JsonProperty("company_no")]
        public string CompanyNo { get; set; }
        /// <summary>
        /// 不通过原因描述
        /// </summary>
        [JsonProperty("fail_reason")]
        public string FailReason { get; set; }
        /// <summary>
        /// 收银台商户列表
        /// </summary>
        [JsonProperty("mapp_info_list")]
        public List<MappInfo> MappInfoList { get; set; }
        /// <summary>
        /// 线下商户进件是否成功标志
        /// Y：成功
        /// N：失败
        /// </summary>
        [JsonProperty("isPayable")]
        public string IsPayable { get; set; }
        /// <summary>
        /// 签约状态
        /// </summary>
        [JsonProperty("contract_state")]
        public string ContractState { get; set; }
        /// <summary>
        /// 签约状态描述
        /// </summary>
        [JsonProperty("contract_state_msg")]
        public string ContractStateMsg { get; set; }
        /// <summary>
        /// 微信收单编号，支持微信收单功能时，返回
        /// </summary>
        [JsonProperty("wechatPayRecordMchntNo")]
        public string WechatPayRecordMchntNo { get; set; }
        /// <summary>
        /// 支付宝收单编号，支持支付宝收单功能时，返回
        /// </summary>
        [JsonProperty("aliPayRecordMchntNo")]
        public string AliPayRecordMchntNo { get; set; }
        /// <summary>
        /// 银联收单编号，支持银联收单功能时，返回
        /// </summary>
        [JsonProperty("unionPayRecordMchntNo")]
        public string UnionPayRecordMchntNo { get; set; }
        /// <summary>
        /// 商户与机构关系
        /// 0:独立成长期
        /// 1:业务协同期
        /// </summary>
        [JsonProperty("merMsRelation")]
        public string MerMsRelation { get; set; }
        /// <summary>
        /// 数字人民币钱包信息
        /// </summary>
        [JsonProperty("dcepInfoList")]
        public List<DcepInfo> DcepInfoList { get; set; }
        /// <summary>
        /// 子商户列表
        /// </summary>
        [JsonProperty("submchnt_info_list")]
        public List<SubmchntInfo> SubmchntInfoList { get; set; }

    }

    /// <summary>
    /// 收银台商户列表
    /// </summary>
    public class MappInfo
    {
        /// <summary>
        /// 收银台商户号
        /// </summary>
        [JsonProperty("mapp_no")]
        public string MappNo { get; set; }
        /// <summary>
        /// 绑定终端列表
        /// </summary>
        [JsonProperty("term_app_no_list")]
        public string TermAppNoList { get; set; }
        /// <summary>
        /// 受理卡种与费率信息列表
        /// </summary>
        [JsonProperty("card_type_fee_list")]
        public List<CardTypeFee> CardTypeFeeList { get; set; }
        /// <summary>
        /// 内容形式
        /// </summary>
        [JsonProperty("apptype_id")]
        public string ApptypeId { get; set; }
        /// <summary>
        /// 云闪付富码
        /// </summary>
        [JsonProperty("qrcodeQmfUrl")]
        public string QrcodeQmfUrl { get; set; }
        /// <summary>
        /// 云闪付超级码
        /// </summary>
        [JsonProperty("qrcodeYlUrl")]
        public string QrcodeYlUrl { get; set; }
        /// <summary>
        /// 微信授权状态 0-待提交 1-已提交 2-已通过 3-未通过 4-已过期
        /// </summary>
        [JsonProperty("wxAuthorized")]
        public string WxAuthorized { get; set; }
        /// <summary>
        /// 支付宝授权状态 0-待提交 1-已提交 2-已通过 3-未通过 4-已过期
        /// </summary>
        [JsonProperty("aliAuthorized")]
        public string AliAuthorized { get; set; }
    }

    /// <summary>
    /// 受理卡种与费率信息列表
    /// </summary>
    public class CardTypeFee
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

    /// <summary>
    /// 数字人民币钱包信息
    /// </summary>
    public class DcepInfo
    {
        /// <summary>
        /// 收银台商户号
        /// </summary>
        [JsonProperty("mappNo")]
        public string MappNo { get; set; }
        /// <summary>
        /// 数字人民币钱包开通状态
        /// </summary>
        [JsonProperty("dcepStatus")]
        public string DcepStatus { get; set; }
        /// <summary>
        /// 数字人民币钱包ID
        /// </summary>
        [JsonProperty("walletId")]
        public string WalletId { get; set; }
    }

    /// <summary>
    /// 子商户列表
    /// </summary>
    public class SubmchntInfo
    {
        /// <summary>
        /// 子商户号
        /// </summary>
        [JsonProperty("submchntId")]
        public string SubmchntId { get; set; }
        /// <summary>
        /// 子商户名称
        /// </summary>
        [JsonProperty("submchntName")]
        public string SubmchntName { get; set; }
    }
}
