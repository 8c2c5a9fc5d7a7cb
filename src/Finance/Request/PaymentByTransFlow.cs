using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// Split payout against one order, named by MerOrderNo. PayAmt is a string and is not checked here.
/// </summary>
public class PaymentByTransFlow : BaseRequest
{
    /// <summary>
    /// 交易码 - 交易分账代付
    /// </summary>
    public override string TransCode => "202001";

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
    /// 备注
    /// </summary>
    [JsonProperty("ps")]
    public string Ps { get; set; } = string.Empty;
}
