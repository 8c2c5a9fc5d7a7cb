/*
 * Reply to the merchant balance query. It has the same fields as TradeMerchantQueryResult plus
 * t0Amt. Both amounts are kept as strings, so callers parse canPayAmt and t0Amt themselves.
 */
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response;

public class TradeMerchantAmtQueryResult : BaseResponse
{
    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 商户名称
    /// </summary>
    [JsonProperty("merName")]
    public string MerName { get; set; }

    /// <summary>
    /// 分账组号
    /// </summary>
    [JsonProperty("groupId")]
    public string GroupId { get; set; }

    /// <summary>
    /// topMer and merLevel are bound as raw strings with no parsing.
    /// </summary>
    [JsonProperty("topMer")]
    public string TopMer { get; set; }

    [JsonProperty("merLevel")]
    public string MerLevel { get; set; }

    /// <summary>
    /// 可分账金额
    /// </summary>
    [JsonProperty("canPayAmt")]
    public string CanPayAmt { get; set; }

    /// <summary>
    /// T0可分账金额
    /// </summary>
    [JsonProperty("t0Amt")]
    public string T0Amt { get; set; }
}
