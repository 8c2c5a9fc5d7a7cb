using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// Batch payout query. Filters left null are still written as JSON nulls, since no null handling is
/// set on these properties.
/// </summary>
public class PaymentOnOrderBatchQuery : BaseRequest
{
    public override string TransCode => "202012";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 订单类型 0 实时代付 1 追缴
    /// </summary>
    [JsonProperty("orderType")]
    public string OrderType { get; set; }

    /// <summary>
    /// 交易日期
    /// </summary>
    [JsonProperty("transDate")]
    public string TransDate { get; set; }

    /// <summary>
    /// 开始金额
    /// </summary>
    [JsonProperty("beginAmt")]
    public long? BeginAmt { get; set; }

    /// <summary>
    /// 结束金额
    /// </summary>
    [JsonProperty("endAmt")]
    public long? EndAmt { get; set; }

    /// <summary>
    /// 付款人账号
    /// </summary>
    [JsonProperty("payerAcctNo")]
    public string PayerAcctNo { get; set; }

    /// <summary>
    /// 付款人名称
    /// </summary>
    [JsonProperty("payerName")]
    public string PayerName { get; set; }

    /// <summary>
    /// Page number, sent as a string.
    /// </summary>
    [JsonProperty("pageIdx")]
    public string PageIdx { get; set; }
}
