using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 行内对公账户余额查询响应
    /// </summary>
    public class NmrsQryEntpAccountDetailResponse : BaseResponse
    {
        /// <summary>
        /// 请求流水号
        /// </summary>
        [JsonProperty("request_seq")]
        public string? RequestSeq { get; set; }
        /// <summary>
        /// 对公账户账号
        /// </summary>
        [JsonProperty("company_account")]
        public string? CompanyAccount { get; set; }
        /// <summary>
        /// 账户余额，单位为分
        /// </summary>
        [JsonProperty("account_balance")]
        public string? AccountBalance { get; set; }
    }
}
