using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// Split transfer by amount. PayType is "0" unless set; its other codes are listed on the property.
/// </summary>
public class SeparatByTransAmount : BaseRequest
{
    public override string TransCode => "202004";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 卡号
    /// </summary>
    [JsonProperty("cardNo")]
    public string CardNo { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [JsonProperty("ps")]
    public string Ps { get; set; }

    /// <summary>
    /// 代付金额
    /// </summary>
    [JsonProperty("payAmt")]
    public string PayAmt { get; set; }

    /// <summary>
    /// 支付方式
    ///     0银联账户,
    ///     1平台账户,
    ///     2redis账户
    /// </summary>
    [JsonProperty("payType")]
    public string PayType { get; set; } = "0";
}
