using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response
{
    /// <summary>
    /// 商户查询当前余额返回
    /// </summary>
    public class PaymentOnMerchantAmtQueryResult : BaseResponse
    {
        /// <summary>
        /// 商户编号
        /// </summary>
        [JsonProperty("merNo")]
        public string MerNo { get; set; }

        /// <summary>
        /// 账户类型
        /// </summary>
        [JsonProperty("acctType")]
        public string AcctType { get; set; }

        /// <summary>
        /// 可用余额
        /// </summary>
        [JsonProperty("balAmt")]
        public long BalAmt { get; set; }

        /// <summary>
        /// 备用1
        /// </summary>
        [JsonProperty("reserve1")]
        public string Reserve1 { get; set; }

        /// <summary>
        /// 备用2
        /// </summary>
        [JsonProperty("reserve2")]
        public string Reserve2 { get; set; }
    }
}
