using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 账户变更验证金额请求
    /// </summary>
    public class AcctchangeVerifyAmtRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "acctchange_verify_amt";
        /// <summary>
        /// 接入机构注册号
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string UmsRegId { get; set; } = null!;
        /// <summary>
        /// 对公账户账号
        /// </summary>
        [JsonProperty("company_account")]
        public string CompanyAccount { get; set; } = null!;
        /// <summary>
        /// 打款金额，单位为分
        /// </summary>
        [JsonProperty("trans_amt")]
        public int TransAmt { get; set; }
    }
}
