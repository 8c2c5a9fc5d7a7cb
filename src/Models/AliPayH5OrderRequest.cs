using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 支付宝H5下单请求参数
    /// </summary>
    public class AliPayH5OrderRequest : BaseRequest
    {
        /// <summary>
        /// JsonIgnore keeps the endpoint path out of the signed page content. This request is
        /// serialized with default settings, so every unset nullable field appears as null. Every
        /// int and bool is also always present: TotalAmount, OriginalAmount, PlatformAmount and
        /// InstallmentNumber default to 0, and flags such as DivisionFlag, InstalFlag and
        /// CardNoLockFlag default to false. Amounts are integers in fen, so 12.34 yuan is 1234;
        /// with profit sharing, platform fee 100 on order 10000 makes 10100. SecureTransaction and
        /// LimitCreditCard are strings here, not bools, so they carry the text "true" or "false" as
        /// set. InstMid starts as "H5DEFAULT" and is sent unless replaced. Goods starts null and,
        /// if not assigned, is sent as null.
        /// </summary>
        [JsonIgnore]
        public override string Path => "/v1/netpay/trade/h5-pay";
        /// <summary>
        /// 商户订单编码
        /// </summary>
        [JsonProperty("merOrderId")]
        public string MerOrderId { get; set; } = null!;
        /// <summary>
        /// 支付金额
        /// </summary>
        [JsonProperty("totalAmount")]
        public int TotalAmount { get; set; }
        /// <summary>
        /// 请求方保留域
        /// </summary>
        [JsonProperty("srcReserve")]
        public string? SrcReserve { get; set; } = null!;
        /// <summary>
        /// 商品信息
        /// </summary>
        [JsonProperty("goods")]
        public List<AliH5Goods> Goods { get; set; } = null!;
        /// <summary>
        /// 商户自定义字段，原样返回
        /// </summary>
        [JsonProperty("attachedData")]
        public string? AttachedData { get; set; }
        /// <summary>
        /// 订单描述信息
        /// </summary>
        [JsonProperty("orderDesc")]
        public string? OrderDesc { get; set; } = null!;
        /// <summary>
        /// 优惠标记
        /// </summary>
        [JsonProperty("goodsTag")]
        public string? GoodsTag { get; set; }
        /// <summary>
        /// 原始交易金额
        /// </summary>
        [JsonProperty("originalAmount")]
        public int OriginalAmount { get; set; }
        /// <summary>
        /// 订单有效期
        /// </summary>
        [JsonProperty("expireTime")]
        public string? ExpireTime { get; set; }
        /// <summary>
        /// 是否开启担保交易
        /// </summary>
        [JsonProperty("secureTransaction")]
        public string? SecureTransaction { get; set; }
        /// <summary>
        /// 付款完成异步通知地址
        /// </summary>
        [JsonProperty("notifyUrl")]
        public string NotifyUrl { get; set; } = null!;
        /// <summary>
        /// 前端付款完成请求地址
        /// </summary>
        [JsonProperty("returnUrl")]
        public string? ReturnUrl { get; set; }
        /// <summary>
        /// 银联线下新增未传:WXENTPAY02| ALIENTPAY02| UPOPENTPAY02| ACPENTPAY02;分账交易传:WXENTPAY| ALIENTPAY| UPOPENTPAY| ACPENTPAY;银联线下新增传入对应请求方渠道
        /// </summary>
        [JsonProperty("systemId")]
        public string? SystemId { get; set; }
        /// <summary>
        /// 场景类型: OFFLINE：线下场景, ONLINE：线上场景,银联线下新增传输渠道类型
        /// </summary>
        [JsonProperty("sceneType")]
        public string? SceneType { get; set; }
        /// <summary>
        /// 类型2 商户应用名称（如果商户有自动注册到第三方平台的功能要填此值）
        /// </summary>
        [JsonProperty("merAppName")]
        public string? MerAppName { get; set; }
        /// <summary>
        /// 类型2 第三方平台应用ID（如果商户有自动注册到第三方应用平台的功能要填此值）
        /// </summary>
        [JsonProperty("merAppId")]
        public string? MerAppId { get; set; }
        /// <summary>
        /// 是否限制使用信用卡：true限制，false不限制
        /// </summary>
        [JsonProperty("limitCreditCard")]
        public string? LimitCreditCard { get; set; }
        /// <summary>
        /// 分账标志位：true分账 false不分账
        /// </summary>
        [JsonProperty("divisionFlag")]
        public bool DivisionFlag { get; set; }
        /// <summary>
        /// 平台服务费，单位：分
        /// </summary>
        [JsonProperty("platformAmount")]
        public int PlatformAmount { get; set; }
        /// <summary>
        /// 分账明细列表 
        /// </summary>
        [JsonProperty("subOrders")]
        public List<AliH5SubOrder>? SubOrders { get; set; }
        /// <summary>
        /// 持卡人姓名
        /// </summary>
        [JsonProperty("name")]
        public string? Name { get; set; }
        /// <summary>
        /// 持卡人预留手机，13值部分的银行需要支持送手机号	
        /// </summary>
        [JsonProperty("mobile")]
        public string? Mobile { get; set; }
        /// <summary>
        /// 证件类型,01身份证	
        /// </summary>
        [JsonProperty("certType")]
        public string? CertType { get; set; }
        /// <summary>
        /// 证件号码
        /// </summary>
        [JsonProperty("certNo")]
        public string? CertNo { get; set; }
        /// <summary>
        /// 固定买家,字段中传入该笔交易买家登录账号并且大写MD5加密	
        /// </summary>
        [JsonProperty("fixBuyer")]
        public string? FixBuyer { get; set; }
        /// <summary>
        /// 银行卡号，申码交易必送
        /// </summary>
        [JsonProperty("bankCardNo")]
        public string? BankCardNo { get; set; }
        /// <summary>
        /// 分期数
        /// </summary>
        [JsonProperty("installmentNumber")]
        public int InstallmentNumber { get; set; }
        /// <summary>
        /// 渠道侧返回通知地址参数，根据渠道后续查看支持情况
        /// </summary>
        [JsonProperty("retCommParams")]
        public AliH5RetCommParams? RetCommParams { get; set; }
        /// <summary>
        /// 分期标志
        /// </summary>
        [JsonProperty("instalFlag")]
        public bool InstalFlag { get; set; }
        /// <summary>
        /// 商户承担手续费比例
        /// </summary>
        [JsonProperty("mchntInstalRatio")]
        public string? MchntInstalRatio { get; set; }
        /// <summary>
        /// 商户贴息比例
        /// </summary>
        [JsonProperty("mchntDiscountRatio")]
        public string? MchntDiscountRatio { get; set; }
        /// <summary>
        /// 卡号锁定标志
        /// </summary>
        [JsonProperty("cardNoLockFlag")]
        public bool CardNoLockFlag { get; set; }
        /// <summary>
        /// 花呗客户ID，支付宝开通花呗免密支付的用户ID，通过【花呗免密签约】查询开通花呗免密支付的用户ID
        /// </summary>
        [JsonProperty("custId")]
        public string? CustId { get; set; }
        /// <summary>
        /// 使用三方机构优惠券标志
        /// </summary>
        [JsonProperty("thirdPartyInstalSubsFlag")]
        public bool ThirdPartyInstalSubsFlag { get; set; }
        /// <summary>
        /// 是否使用异步分账模式
        /// </summary>
        [JsonProperty("asynDivisionFlag")]
        public bool AsynDivisionFlag { get; set; }
        /// <summary>
        /// 标识支持云闪付大屏支付
        /// </summary>
        [JsonProperty("largeScreenFlag")]
        public bool LargeScreenFlag { get; set; }
        /// <summary>
        /// 终端请求交易用户的Ip
        /// </summary>
        [JsonProperty("clientIp")]
        public string? ClientIp { get; set; }
        /// <summary>
        /// 禁用渠道，格式CUP--》禁用银联 ALI--》禁用支付宝 WECHAT--》禁用微信 CUP_CREDIT--》禁用银联贷记卡 多渠道用逗号连接组合
        /// </summary>
        [JsonProperty("disablePayChnl")]
        public string? DisablePayChnl { get; set; }
        /// <summary>
        /// 机构产品方商户号
        /// </summary>
        [JsonProperty("instMid")]
        public string InstMid { get; set; } = "H5DEFAULT";
    }
    /// <summary>
    /// 商品信息
    /// </summary>
    public class AliH5Goods
    {
        /// <summary>
        /// 商品Id
        /// </summary>
        [JsonProperty("goodsId")]
        public string GoodsId { get; set; } = null!;
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("goodsName")]
        public string GoodsName { get; set; } = null!;
        /// <summary>
        /// 商品数量
        /// </summary>
        [JsonProperty("quantity")]
        public string Quantity { get; set; } = null!;
        /// <summary>
        /// 商品单价，单位为分
        /// </summary>
        [JsonProperty("price")]
        public string Price { get; set; } = null!;
    }
    /// <summary>
    /// 分账明细
    /// </summary>
    public class AliH5SubOrder
    {
        /// <summary>
        /// 分账子商户号
        /// </summary>
        [JsonProperty("mid")]
        public string Mid { get; set; } = null!;
        /// <summary>
        /// 分账金额，单位为分
        /// </summary>
        [JsonProperty("totalAmount")]
        public int TotalAmount { get; set; }
    }
    /// <summary>
    /// 渠道侧返回通知地址参数
    /// </summary>
    public class AliH5RetCommParams
    {
    }
}
