using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response;

/// <summary>
/// 明细查询结果
/// </summary>
public class TradeDetailsQueryResult : BaseResponse
{
    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 清算日期
    /// </summary>
    [JsonProperty("stlDate")]
    public string StlDate { get; set; }

    /// <summary>
    /// 商户订单号
    /// </summary>
    [JsonProperty("merOrderNo")]
    public string MerOrderNo { get; set; }

    /// <summary>
    /// 可分金额
    /// </summary>
    [JsonProperty("canPayAmt")]
    public decimal CanPayAmt { get; set; }

    /// <summary>
    /// 结算状态
    /// </summary>
    [JsonProperty("settleStatus")]
    public string SettleStatus { get; set; }

    /// <summary>
    /// 商户扣率
    /// </summary>
    [JsonProperty("merFee")]
    public decimal MerFee { get; set; }

    /// <summary>
    /// 交易金额
    /// </summary>
    [JsonProperty("txnAmt")]
    public decimal TxnAmt { get; set; }

    /// <summary>
    /// 已分金额
    /// </summary>
    [JsonProperty("paidAmt")]
    public decimal PaidAmt { get; set; }

    /// <summary>
    /// 已划金额
    /// </summary>
    [JsonProperty("allottedAmt")]
    public decimal AllottedAmt { get; set; }

    /// <summary>
    /// 交易日期
    /// </summary>
    [JsonProperty("transDt")]
    public string TransDt { get; set; }

    /// <summary>
    /// 卡类型
    /// </summary>
    [JsonProperty("cardType")]
    public string CardType { get; set; }

    /// <summary>
    /// 卡号
    /// </summary>
    [JsonProperty("pan")]
    public string Pan { get; set; }

    /// <summary>
    /// 机构ID
    /// </summary>
    [JsonProperty("issInstId")]
    public string IssInstId { get; set; }

    /// <summary>
    /// 参考号
    /// </summary>
    [JsonProperty("oriRefNo")]
    public string OriRefNo { get; set; }

    /// <summary>
    /// 原交易日期
    /// </summary>
    [JsonProperty("oriTransDt")]
    public string OriTransDt { get; set; }

    /// <summary>
    /// 原交易金额
    /// </summary>
    [JsonProperty("oriTxnAmt")]
    public decimal? OriTxnAmt { get; set; }
}
