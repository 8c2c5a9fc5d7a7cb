using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// Looks up one payout by its journal number. TransDate and OrderType must match the day and type
/// of that payout.
/// </summary>
public class PaymentOnOrderQuery : BaseRequest
{
    /// <summary>
    /// 交易码 - 单笔代付查询
    /// </summary>
    public override string TransCode => "202010";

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
    /// 流水号
    /// </summary>
    [JsonProperty("reqJournalNo")]
    public string ReqJournalNo { get; set; }
}
