using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 关闭订单返回参数
    /// </summary>
    public class CloseOrderResult : BaseResult
    {
        /// <summary>
        /// 错误代码
        /// </summary>
        [JsonProperty("errCode")]
        public string? ErrCode { get; set; }
        /// <summary>
        /// 错误原因
        /// </summary>
        [JsonProperty("errMsg")]
        public string? ErrMsg { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        [JsonProperty("merOrderId")]
        public string? MerOrderId { get; set; }
    }
}
