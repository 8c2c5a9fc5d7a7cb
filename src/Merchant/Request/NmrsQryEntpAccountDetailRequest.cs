using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 行内对公账户余额查询请求
    /// </summary>
    public class NmrsQryEntpAccountDetailRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "nmrs_qry_entp_account_detail";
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
    }
}
