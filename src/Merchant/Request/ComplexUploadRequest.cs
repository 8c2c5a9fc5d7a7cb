using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 商户进件请求
    /// </summary>
    public class ComplexUploadRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "complex_upload";
        /// <summary>
        /// 接入机构用户标识
        /// </summary>
        [JsonProperty("accesser_user_id")]
        public string AccesserUserId { get; set; } = null!;
        /// <summary>
        /// 注册商户类型
        /// </summary>
        [JsonProperty("reg_mer_type")]
        public string RegMerType { get; set; } = null!;
        /// <summary>
        /// 法人姓名
        /// </summary>
        [JsonProperty("legal_name")]
        public string LegalName { get; set; } = null!;
        /// <summary>
        /// 法人身份证号
        /// </summary>
        [JsonProperty("legal_idcard_no")]
        public string LegalIdcardNo { get; set; } = null!;
        /// <summary>
        /// 法人手机号
        /// </summary>
        [JsonProperty("legal_mobile")]
        public string LegalMobile { get; set; } = null!;
        /// <summary>
        /// 法人证件有效期
        /// </summary>
        [JsonProperty("legal_card_deadline")]
        public string LegalCardDeadline { get; set; } = null!;
        /// <summary>
        /// 店铺名称
        /// </summary>
        [JsonProperty("shop_name")]
        public string ShopName { get; set; } = null!;
        /// <summary>
        /// 开户行行号
        /// </summary>
        [JsonProperty("bank_no")]
        public string BankNo { get; set; } = null!;
        /// <summary>
        /// 账户类型
        /// </summary>
        [JsonProperty("bank_acct_type")]
        public string BankAcctType { get; set; } = null!;
        /// <summary>
        /// 银行账号
        /// </summary>
        [JsonProperty("bank_acct_no")]
        public string BankAcctNo { get; set; } = null!;
        /// <summary>
        /// 账户名称
        /// </summary>
        [JsonProperty("bank_acct_name")]
        public string BankAcctName { get; set; } = null!;
        /// <summary>
        /// 营业省份
        /// </summary>
        [JsonProperty("shop_province_id")]
        public string ShopProvinceId { get; set; } = null!;
        /// <summary>
        /// 营业城市
        /// </summary>
        [JsonProperty("shop_city_id")]
        public string ShopCityId { get; set; } = null!;
        /// <summary>
        /// 营业区县
        /// </summary>
        [JsonProperty("shop_country_id")]
        public string ShopCountryId { get; set; } = null!;
        /// <summary>
        /// 行业类别码
        /// </summary>
        [JsonProperty("mccCode")]
        public string MccCode { get; set; } = null!;
        /// <summary>
        /// 开通产品列表
        /// </summary>
        [JsonProperty("product")]
        public List<Product> Product { get; set; } = null!;
        /// <summary>
        /// 证件图片列表
        /// </summary>
        [JsonProperty("pic_list")]
        public List<PicInfo> PicList { get; set; } = null!;
        /// <summary>
        /// 受益人列表
        /// </summary>
        [JsonProperty("bnfList")]
        public List<BnfInfo>? BnfList { get; set; }
    }

    /// <summary>
    /// 开通产品
    /// </summary>
    public class Product
    {
        /// <summary>
        /// 产品编号
        /// </summary>
        [JsonProperty("product_id")]
        public string ProductId { get; set; } = null!;
    }

    /// <summary>
    /// 受益人信息
    /// </summary>
    public class BnfInfo
    {
        /// <summary>
        /// 受益人姓名
        /// </summary>
        [JsonProperty("bnfName")]
        public string BnfName { get; set; } = null!;
        /// <summary>
        /// 受益人证件号码
        /// </summary>
        [JsonProperty("bnfCertno")]
        public string BnfCertno { get; set; } = null!;
        /// <summary>
        /// 受益人证件有效期
        /// </summary>
        [JsonProperty("bnfCertExpire")]
        public string BnfCertExpire { get; set; } = null!;
        /// <summary>
        /// 受益人证件类型
        /// </summary>
        [JsonProperty("bnfCertType")]
        public string BnfCertType { get; set; } = null!;
        /// <summary>
        /// 受益人住址
        /// </summary>
        [JsonProperty("bnfHomeAddr")]
        public string BnfHomeAddr { get; set; } = null!;
    }
}
