using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 图片上传响应
    /// </summary>
    public class PicUploadResponse : BaseResponse
    {
        /// <summary>
        /// 请求流水号
        /// </summary>
        [JsonProperty("request_seq")]
        public string? RequestSeq { get; set; }
        /// <summary>
        /// 文件路径
        /// </summary>
        [JsonProperty("file_path")]
        public string? FilePath { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        [JsonProperty("file_type")]
        public string? FileType { get; set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        [JsonProperty("file_size")]
        public string? FileSize { get; set; }
    }
}
