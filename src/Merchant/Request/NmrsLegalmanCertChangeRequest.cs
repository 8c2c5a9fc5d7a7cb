using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 行内修改法人证件请求
    /// </summary>
    public class NmrsLegalmanCertChangeRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "nmrs_legalman_cert_change";
        /// <summary>
        /// 银商平台商户号
        /// </summary>
        [JsonProperty("merNo")]
        public string MerNo { get; set; } = null!;
        /// <summary>
        /// 法人证件图片列表
        /// </summary>
        [JsonProperty("legalmanCardPics")]
        public List<PicInfo> LegalmanCardPics { get; set; } = null!;
        /// <summary>
        /// 法人证件有效期
        /// </summary>
        [JsonProperty("legalmanCardExpireDate")]
        public string LegalmanCardExpireDate { get; set; } = null!;
    }
}
