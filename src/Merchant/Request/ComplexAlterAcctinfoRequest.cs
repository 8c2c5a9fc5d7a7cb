using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 变更银行账户请求
    /// </summary>
    public class ComplexAlterAcctinfoRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "complex_alter_acctinfo";
        /// <summary>
        /// 银商平台商户号
        /// </summary>
        [JsonProperty("mer_no")]
        public string MerNo { get; set; } = null!;
        /// <summary>
        /// 变更后的银行账号
        /// </summary>
        [JsonProperty("alter_bank_acct_no")]
        public string AlterBankAcctNo { get; set; } = null!;
        /// <summary>
        /// 变更后的开户行行号
        /// </summary>
        [JsonProperty("alter_bank_no")]
        public string AlterBankNo { get; set; } = null!;
        /// <summary>
        /// 证件图片列表
        /// </summary>
        [JsonProperty("pic_list")]
        public List<PicInfo> PicList { get; set; } = null!;
    }
}
