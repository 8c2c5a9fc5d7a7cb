using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 图片信息
    /// </summary>
    public class PicInfo
    {
        /// <summary>
        /// 文档类型
        /// </summary>
        [JsonProperty("document_type")]
        public string DocumentType { get; set; } = null!;
        /// <summary>
        /// 文档名称
        /// </summary>
        [JsonProperty("document_name")]
        public string DocumentName { get; set; } = null!;
        /// <summary>
        /// 文件路径
        /// </summary>
        [JsonProperty("file_path")]
        public string FilePath { get; set; } = null!;
        /// <summary>
        /// 文件大小
        /// </summary>
        [JsonProperty("file_size")]
        public string FileSize { get; set; } = null!;
    }
}
