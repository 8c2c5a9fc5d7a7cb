using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 银联JS下单请求参数
    /// </summary>
    public class AcpPayRequest : BaseRequest
    {
        /// <summary>
        /// JsonIgnore keeps the endpoint path out of the body, so it is neither sent nor signed.
        /// Amounts are in fen: 12.34 yuan is sent as 1234. With profit sharing, the trade total is
        /// order amount plus platform fee, so 10000 plus 100 charges 10100. Request serializes with
        /// nulls ignored, so the nullable fields drop out when unset. The bool fields DivisionFlag,
        /// LimitCreditCard and SecureTransaction are not nullable and are always sent, as false by
        /// default. SubOrderAmount values in Goods are also in fen.
        /// </summary>
        [JsonIgnore]
        public override string Path => "/v1/netpay/acp/js-pay";
        /// <summary>
        /// 银联线上分配的商户号
        /// </summary>
        [JsonProperty("ylyxId")]
        public string YlyxId { get; set; } = null!;
        /// <summary>
        /// 银联线上分配的商户名称
        /// </summary>
        [JsonProperty("ylyxName")]
        public string YlyxName { get; set; } = null!;
        /// <summary>
        /// 过滤字段，与MerOrderId一致
        /// </summary>
        [JsonProperty("merOrderId")]
        public string MerOrderId { get; set; } = null!;
        /// <summary>
        /// 机构商户号
        /// </summary>
        [JsonProperty("mid")]
        public new string Mid { get; set; } = null!;
        /// <summary>
        /// 银联系统内终端标识
        /// </summary>
        [JsonProperty("tid")]
        public new string Tid { get; set; } = null!;
        /// <summary>
        /// 机构产品方商户号
        /// </summary>
        [JsonProperty("instMid")]
        public string InstMid { get; set; } = null!;
        /// <summary>
        /// 交易类型  微信：WXPAY ；支付宝：ALIPAY ；银联：ACP
        /// </summary>
        [JsonProperty("tradeType")]
        public string TradeType { get; set; } = null!;
        /// <summary>
        /// 请求消息流水号
        /// </summary>
        [JsonProperty("msgId")]
        public new string MsgId { get; set; } = null!;
        /// <summary>
        /// 请求方保留域
        /// </summary>
        [JsonProperty("srcReserve")]
        public string? SrcReserve { get; set; }
        /// <summary>
        /// 分账标志：true 分账；false不分账
        /// </summary>
        [JsonProperty("divisionFlag")]
        public bool DivisionFlag { get; set; }
        /// <summary>
        /// 分账交易平台服务费，单位：分，币种：人民币，限分账交易时使用，交易总金额=订单金额+平台服务费
        /// </summary>
        [JsonProperty("platformAmount")]
        public decimal? PlatformAmount { get; set; }
        /// <summary>
        /// 商品信息列表
        /// </summary>
        [JsonProperty("goods")]
        public Goods[]? Goods { get; set; }
        /// <summary>
        /// 分账对象列表
        /// </summary>
        [JsonProperty("subOrders")]
        public SubOrder[]? SubOrders { get; set; }
        /// <summary>
        /// 附加信息
        /// </summary>
        [JsonProperty("attachedData")]
        public string? AttachedData { get; set; }
        /// <summary>
        /// 订单描述
        /// </summary>
        [JsonProperty("orderDesc")]
        public string? OrderDesc { get; set; }
        /// <summary>
        /// 优惠标记
        /// </summary>
        [JsonProperty("goodsTag")]
        public string? GoodsTag { get; set; }
        /// <summary>
        /// 原始交易金额，单位为分
        /// </summary>
        [JsonProperty("originalAmount")]
        public decimal? OriginalAmount { get; set; } = null!;
        /// <summary>
        /// 订单有效期
        /// </summary>
        [JsonProperty("expireTime")]
        public string? ExpireTime { get; set; }
        /// <summary>
        /// 订单金额，单位为分
        /// </summary>
        [JsonProperty("totalAmount")]
        public decimal? TotalAmount { get; set; } = null!;
        /// <summary>
        /// 接收交易结果的异步通知回调地址
        /// </summary>
        [JsonProperty("notifyUrl")]
        public string NotifyUrl { get; set; } = null!;
        /// <summary>
        /// 交易成功支付完成后浏览器页面跳转url。失败无返回跳转。
        /// </summary>
        [JsonProperty("returnUrl")]
        public string? ReturnUrl { get; set; }
        /// <summary>
        /// 授权来源系统,银联线下新增渠道来源	
        /// </summary>
        [JsonProperty("systemId")]
        public string? SystemId { get; set; }
        /// <summary>
        /// 用户标志
        /// </summary>
        [JsonProperty("subAppId")]
        public string? SubAppId { get; set; }
        /// <summary>
        /// openid
        /// </summary>
        [JsonProperty("subOpenId")]
        public string SubOpenId { get; set; } = null!;
        /// <summary>
        /// 持卡人姓名
        /// </summary>
        [JsonProperty("name")]
        public string? Name { get; set; }
        /// <summary>
        /// 持卡人预留手机
        /// </summary>
        [JsonProperty("mobile")]
        public string? Mobile { get; set; }
        /// <summary>
        /// 证件类型，01：身份证，02：护照，03：军官证，04：士兵证，05：回乡证，07：其他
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
        /// 屏蔽信用卡
        /// </summary>
        [JsonProperty("limitCreditCard")]
        public bool LimitCreditCard { get; set; }
        /// <summary>
        /// 担保交易
        /// </summary>
        [JsonProperty("secureTransaction")]
        public bool SecureTransaction { get; set; }
        /// <summary>
        /// 银联实名账户userId，最长32位，当从银联侧获取到userId时上送
        /// </summary>
        [JsonProperty("userId")]
        public string? UserId { get; set; }
        /// <summary>
        /// 授权码
        /// </summary>
        [JsonProperty("code")]
        public string? Code { get; set; }
        /// <summary>
        /// 渠道侧返回通知地址参数，根据渠道后续查看支持情况
        /// </summary>
        [JsonProperty("retCommParams")]
        public RetCommParams? RetCommParams { get; set; }
        /// <summary>
        /// 用户代理
        /// </summary>
        [JsonProperty("userAgent")]
        public string? UserAgent { get; set; }
        /// <summary>
        /// 终端请求交易用户终端ip
        /// </summary>
        [JsonProperty("clientIp")]
        public string? ClientIp { get; set; }
        /// <summary>
        /// 申码交易时必传，为商户反扫交易时，用户付款码
        /// </summary>
        [JsonProperty("qrCode")]
        public string? QrCode { get; set; }
        /// <summary>
        /// 申码交易时必传,为商户反扫交易时，云闪付账户类型：unionpay ：云闪付账户类型；SPAY：闪付账户
        /// </summary>
        [JsonProperty("qrCodeType")]
        public string? QrCodeType { get; set; }
        /// <summary>
        /// 可选值：01，标识支持云闪付
        /// </summary>
        [JsonProperty("cupPayFlg")]
        public string? CupPayFlg { get; set; }
        /// <summary>
        /// 通道类型 1： 微信通道 2： 支付宝通道 3： 银联QUICK通道 4： 银联UPOP通道
        /// </summary>
        [JsonProperty("payChannel")]
        public string? PayChannel { get; set; }
    }
    /// <summary>
    /// One goods line. Quantity and Price are strings, so they go out as JSON strings rather than
    /// numbers; Price is in fen, so 5.00 yuan is "500". SubMerchantId and SubOrderAmount tie the
    /// line to a profit-sharing sub-merchant. SubOrderAmount is nullable and is left out of the
    /// body when unset, because Request ignores nulls.
    /// </summary>
    public class Goods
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
        /// 商品单价，单位为：分
        /// </summary>
        [JsonProperty("price")]
        public string Price { get; set; } = null!;
        /// <summary>
        /// 商品类目
        /// </summary>
        [JsonProperty("goodsCategory")]
        public string? GoodsCategory { get; set; }
        /// <summary>
        /// 商品描述
        /// </summary>
        [JsonProperty("body")]
        public string? Body { get; set; }
        /// <summary>
        /// 分账子商户号
        /// </summary>
        [JsonProperty("subMerchantId")]
        public string SubMerchantId { get; set; } = null!;
        /// <summary>
        /// 订单分账金额，单位为分
        /// </summary>
        [JsonProperty("subOrderAmount")]
        public decimal? SubOrderAmount { get; set; }
    }
    /// <summary>
    /// 分账对象
    /// </summary>
    public class SubOrder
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
    public class RetCommParams
    {
    }

}
