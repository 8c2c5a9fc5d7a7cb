using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 变更银行账户
    /// </summary>
    public class ComplexAlterAcctinfoResponse : BaseResponse
    {
        /// <summary>
        /// 请求流水号
        /// </summary>
        [JsonProperty("request_seq")]
        public string RequestSeq { get; set; }
        /// <summary>
        /// 银商商户号（异步）
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string UmsRegId { get; set; }
    }
}
