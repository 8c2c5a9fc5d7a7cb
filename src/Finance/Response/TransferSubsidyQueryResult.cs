/*
 * Reply to the reserve transfer result query. Per-order results arrive as a JSON string in
 * orderSet. OrderList turns that string into TransferSubsidyOrderInfo items, whose amounts and
 * fees stay strings in cents.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response;

public class TransferSubsidyQueryResult : BaseResponse
{
    [JsonProperty("srcMerNo")]
    public string SrcMerNo { get; set; }

    /// <summary>
    /// 20200620
    /// </summary>
    [JsonProperty("reqDate")]
    public string ReqDate { get; set; }

    /// <summary>
    /// 120200620000001
    /// </summary>
    [JsonProperty("reqJournalNo")]
    public string ReqJournalNo { get; set; }

    /// <summary>
    /// 成功
    /// </summary>
    [JsonProperty("status")]
    public string Status { get; set; }

    /// <summary>
    /// Parses OrderSet again on every read. A null or empty string gives a new empty list, and so
    /// does the JSON text null. For example, orderSet "[]" yields 0 items. Malformed text still
    /// makes JsonConvert throw.
    /// </summary>
    public List<TransferSubsidyOrderInfo> OrderList
    {
        get
        {
            // Returned only when OrderSet is null or empty.
            var jsonColl = new List<TransferSubsidyOrderInfo>();
            if (!string.IsNullOrEmpty(OrderSet))
            {
                // The ?? covers the text null, which deserializes to a null list.
                return JsonConvert.DeserializeObject<List<TransferSubsidyOrderInfo>>(OrderSet) ?? new List<TransferSubsidyOrderInfo>();
            }

            return jsonColl;
        }
    }


    /// <summary>
    /// Raw JSON text that OrderList parses; this is the only member bound to orderSet.
    /// </summary>
    [JsonProperty("orderSet")]
    public string OrderSet { get; set; }
}

/// <summary>
/// One entry of the orderSet array. Amount, fee and status all arrive as strings, and the amount is
/// in cents.
/// </summary>
public class TransferSubsidyOrderInfo
{
    [JsonProperty("orderNo")]
    public string OrderNo { get; set; }

    [JsonProperty("bussType")]
    public string BussType { get; set; }

    [JsonProperty("srcMerNo")]
    public string SrcMerNo { get; set; }

    [JsonProperty("targetMerNo")]
    public string TargetMerNo { get; set; }

    /// <summary>
    /// 金额(单位：分)
    /// </summary>
    [JsonProperty("orderAmt")]
    public string OrderAmt { get; set; }

    /// <summary>
    /// 交易状态
    /// </summary>
    [JsonProperty("status")]
    public string Status { get; set; }

    /// <summary>
    /// 错误消息
    /// </summary>
    [JsonProperty("errorMsg")]
    public string ErrorMsg { get; set; }

    /// <summary>
    /// 手续费
    /// </summary>
    [JsonProperty("orderFee")]
    public string OrderFee { get; set; }
}
