using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// 轧差->0+明细查询
/// </summary>
public class TradeOprateQuery : BaseRequest
{
    /// <summary>
    /// The date and journal number name an earlier request whose result is being read.
    /// </summary>
    public override string TransCode => "202008";


    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 请求方日期
    /// </summary>
    [JsonProperty("reqDate")]
    public string ReqDate { get; set; }

    /// <summary>
    /// 请求方流水号
    /// </summary>
    [JsonProperty("reqJournalNo")]
    public string ReqJournalNo { get; set; }
}
