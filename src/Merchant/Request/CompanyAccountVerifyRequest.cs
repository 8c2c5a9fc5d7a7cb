using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 对公账户验证金额确认请求
    /// </summary>
    public class CompanyAccountVerifyRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "company_account_verify";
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
