using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// Split transfer against one order. The amount is a string.
/// </summary>
public class SeparatByTransFlow: BaseRequest
{
    public override string TransCode => "202003";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 商户订单号
    /// </summary>
    [JsonProperty("merOrderNo")]
    public string MerOrderNo { get; set; }

    /// <summary>
    /// 代付金额
    /// </summary>
    [JsonProperty("payAmt")]
    public string PayAmt { get; set; }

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
}
