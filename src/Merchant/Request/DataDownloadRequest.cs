using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 省市区及行业数据下载请求
    /// </summary>
    public class DataDownloadRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "data_download";
        /// <summary>
        /// 数据类型：province、city、county或mcc
        /// </summary>
        [JsonProperty("data_type")]
        public string DataType { get; set; } = null!;
    }
}
