using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// 明细查询
/// </summary>
public class TradeDetailsQuery : BaseRequest
{
    /// <summary>
    /// Detail query. QueryItem says which field QueryValue matches.
    /// </summary>
    public override string TransCode => "202007";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 交易日期
    /// </summary>
    [JsonProperty("transDate")]
    public string TransDate { get; set; }

    /// <summary>
    /// 查询项
    /// </summary>
    [JsonProperty("queryItem")]
    public string QueryItem { get; set; }

    /// <summary>
    /// 查询值
    /// </summary>
    [JsonProperty("queryValue")]
    public string QueryValue { get; set; }
}
