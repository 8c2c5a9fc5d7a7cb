using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 基础响应
    /// </summary>
    public class BaseResponse
    {

         /// <summary>
        /// 响应码
        /// 0000 成功
        /// </summary>
        [JsonProperty("res_code")]
        public string ResCode { get; set; }
        /// <summary>
        /// 响应结果消息
        /// </summary>
        [JsonProperty("res_msg")]
        public string ResMsg { get; set; }
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess=> this.ResCode== "0000" || this.ResCode== "1057";
    }
}
