using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 银行账户变更验证金额响应
    /// </summary>
    public class AcctchangeVerifyAmtResponse : BaseResponse
    {
        /// <summary>
        /// 请求流水号
        /// </summary>
        [JsonProperty("request_seq")]
        public string RequestSeq { get; set; }

    }
}
