using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 受益人及股东名单查询响应
    /// </summary>
    public class BfnNameListQryResponse : BaseResponse
    {
        /// <summary>
        /// 请求流水号
        /// </summary>
        [JsonProperty("request_seq")]
        public string RequestSeq { get; set; }
        /// <summary>
        /// 受益人信息列表
        /// </summary>
        [JsonProperty("bfnNameList")]
        public string BfnNameList{get;set;}=string.Empty;
        /// <summary>
        /// 股东信息列表
        /// </summary>
        [JsonProperty("shareholderNameList")]
        public string ShareholderNameList {get;set;}=string.Empty;
    }
}
