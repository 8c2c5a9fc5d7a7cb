using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 图片上传请求
    /// </summary>
    public class PicUploadRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "pic_upload";
        /// <summary>
        /// 图片内容，格式为data:image/...;base64,...
        /// </summary>
        [JsonProperty("pic_base64")]
        public string PicBase64 { get; set; } = null!;
    }
}
