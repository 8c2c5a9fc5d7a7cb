/*
 * Request body for an amount-based split payout. It adds merchant number, amount and remark to the
 * inherited date, time, request id and signature fields.
 */
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

public class PaymentByTransAmount : BaseRequest
{
    /// <summary>
    /// Fixed code 202002; unlike the flow variant, no merOrderNo is sent.
    /// </summary>
    public override string TransCode => "202002";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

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
