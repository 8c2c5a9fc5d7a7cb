/*
 * Reply to the netting detail query. The order list arrives as a JSON string in orderSet.
 * OrderSetJSON parses it into OrderInfo items each time it is read.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response;

public class TradeOprateQueryResult : BaseResponse
{
    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNoOutput")]
    public string MerNoOutput { get; set; }

    /// <summary>
    /// 请求方日期
    /// </summary>
    [JsonProperty("reqDateOutput")]
    public string ReqDateOutput { get; set; }

    /// <summary>
    /// 请求方流水
    /// </summary>
    [JsonProperty("reqJournalNoOutput")]
    public string ReqJournalNoOutput { get; set; }

    /// <summary>
    ///  划款结果集
    /// </summary>
    [JsonProperty("orderSet")]
    public string OrderSet { get; set; }

    /// <summary>
    /// Deserializes OrderSet on every access with no caching. If orderSet was absent, the null
    /// string goes straight to JsonConvert, which rejects null with ArgumentNullException. A JSON
    /// text of null yields null rather than an empty list.
    /// </summary>
    public List<OrderInfo> OrderSetJSON => JsonConvert.DeserializeObject<List<OrderInfo>>(OrderSet);

    /// <summary>
    /// 成功
    /// </summary>
    [JsonProperty("status")]
    public string Status { get; set; }
}

/// <summary>
/// One element of the orderSet array. Amounts are decimal, and the two fee fields are nullable, so
/// missing keys stay null.
/// </summary>
public class OrderInfo
{
    [JsonProperty("orderNo")]
    public string OrderNo { get; set; }

    /// <summary>
    /// 2
    /// </summary>
    [JsonProperty("orderType")]
    public string OrderType { get; set; }

    /// <summary>
    /// 失败
    /// 已处理
    /// </summary>
    [JsonProperty("status")]
    public string Status { get; set; }

    /// <summary>
    /// 1000
    /// </summary>
    [JsonProperty("orderAmt")]
    public decimal OrderAmt { get; set; }

    /// <summary>
    /// 0
    /// </summary>
    [JsonProperty("orderFee")]
    public decimal? OrderFee { get; set; }

    /// <summary>
    /// 0
    /// </summary>
    [JsonProperty("t0Fee")]
    public decimal? T0Fee { get; set; }
}
