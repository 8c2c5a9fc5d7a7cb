using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response
{

    /// <summary>
    /// Fields shared by every response. IsSuccess is true only when RespCode equals "99999999"
    /// exactly, so any other code, including null, counts as failure. Signature is excluded from
    /// the string that FinanceRequestSend verifies.
    /// </summary>
    public class BaseResponse
    {
        /// <summary>
        /// 交易码
        /// </summary>
        [JsonProperty("transCode")]
        public string TransCode { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [JsonProperty("verNo")]
        public string VerNo { get; set; }

        /// <summary>
        /// 请求日期
        /// </summary>
        [JsonProperty("srcReqDate")]
        public string SrcReqDate { get; set; }

        /// <summary>
        /// 请求时间 
        /// </summary>
        [JsonProperty("srcReqTime")]
        public string SrcReqTime { get; set; }

        /// <summary>
        /// 请求流水号
        /// </summary>
        [JsonProperty("srcReqId")]
        public string SrcReqId { get; set; }

        /// <summary>
        /// 应答码
        /// </summary>
        [JsonProperty("respCode")]
        public string RespCode { get; set; }

        /// <summary>
        /// 应答码描述
        /// </summary>
        [JsonProperty("respMsg")]
        public string RespMsg { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        [JsonProperty("signature")]
        public string Signature { get; set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess => this.RespCode == "99999999";
    }
}
