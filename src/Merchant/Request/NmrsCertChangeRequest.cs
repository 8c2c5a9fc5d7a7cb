using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 行内修改证件类型请求
    /// </summary>
    public class NmrsCertChangeRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "nmrs_cert_change";
        /// <summary>
        /// 银商平台商户号
        /// </summary>
        [JsonProperty("merNo")]
        public string MerNo { get; set; } = null!;
        /// <summary>
        /// 营业执照图片列表
        /// </summary>
        [JsonProperty("merchantCardPics")]
        public List<PicInfo> MerchantCardPics { get; set; } = null!;
        /// <summary>
        /// 营业执照有效期
        /// </summary>
        [JsonProperty("merchantCardExpireDate")]
        public string MerchantCardExpireDate { get; set; } = null!;
        /// <summary>
        /// 营业执照注册名称
        /// </summary>
        [JsonProperty("merchantRegistryName")]
        public string MerchantRegistryName { get; set; } = null!;
        /// <summary>
        /// 注册省份
        /// </summary>
        [JsonProperty("merchantProvince")]
        public string MerchantProvince { get; set; } = null!;
        /// <summary>
        /// 注册城市
        /// </summary>
        [JsonProperty("merchantCity")]
        public string MerchantCity { get; set; } = null!;
        /// <summary>
        /// 注册区县
        /// </summary>
        [JsonProperty("merchantCounty")]
        public string MerchantCounty { get; set; } = null!;
        /// <summary>
        /// 注册详细地址
        /// </summary>
        [JsonProperty("merchantDetailAddress")]
        public string MerchantDetailAddress { get; set; } = null!;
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
        /// <summary>
        /// 法人证件类型
        /// </summary>
        [JsonProperty("legalmanCardType")]
        public string LegalmanCardType { get; set; } = null!;
        /// <summary>
        /// 法人姓名
        /// </summary>
        [JsonProperty("legalmanName")]
        public string LegalmanName { get; set; } = null!;
        /// <summary>
        /// 法人证件号码
        /// </summary>
        [JsonProperty("legalmanCardNo")]
        public string LegalmanCardNo { get; set; } = null!;
    }
}
