namespace QuasaRio.UnionPayment
{
    /// <summary>
    /// Settings for the client. Only BaseUrl, AppID and AppKey are read by the request and link
    /// builders in this library; AppID and AppKey sign every call and page link. BusinessUrl and
    /// MerchantRegUrl are public fields, not properties, so options binding that only sets
    /// properties will leave them at their initial values.
    /// </summary>
    public class UnionOptions
    {
        /// <summary>
        /// 接口地址（检验时访问）
        /// </summary>
        public Uri TradeNoticeUrl { get; set; } = null!;

        /// <summary>
        /// 线下接口商户接入者id
        /// </summary>
        public string AccesserId { get; set; } = null!;

        /// <summary>
        /// 线下接口商户接入者key
        /// </summary>
        public string AccesserKey { get; set; } = null!;

        #region 版本1.1.4

        /// <summary>
        /// Base地址
        /// </summary>
        public Uri BaseUrl { get; set; } = new Uri("https://api-mop.chinaums.com/");
        /// <summary>
        /// 证书私钥路径
        /// </summary>
        public string BusinessPrivateKeyFile { get; set; } = null!;
        /// <summary>
        /// 证书私钥密码
        /// </summary>
        public string BusinessPrivateKeyPwd { get; set; } = null!;
        /// <summary>
        /// 证书公钥路径
        /// </summary>
        public string BusinessPublicKeyFile { get; set; } = null!;
        #endregion

        #region 版本1.0.6

        /// <summary>
        /// 申请应用的appId
        /// </summary>
        public string AppID { get; set; } = string.Empty;
        /// <summary>
        /// 申请应用的appkey
        /// </summary>
        public string AppKey { get; set; } = string.Empty;
        /// <summary>
        /// 商户进件对应的url
        /// </summary>
        public Uri MerchantRegUrl = new Uri("https://yinshangpai.chinaums.com/self-contract-nmrs/interface/autoReg");
        /// <summary>
        /// 交易请求地址
        /// </summary>
        public Uri BusinessUrl = new Uri("https://mobl-test.chinaums.com/channel/Business/UnifyMulti/{0}");
        /// <summary>
        /// 交易请求地址对应的groupId
        /// </summary>
        public string BusinessGroupId { get; set; } = "YOUR_GROUP_ID";
        #endregion       
    }
}
