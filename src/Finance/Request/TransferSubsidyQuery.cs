using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// 两方收单,备付金转账结果
/// </summary>
public class TransferSubsidyQuery : BaseRequest
{
    /// <summary>
    /// ReqDate and ReqJournalNo must match the srcReqDate and srcReqId of the TransferSubsidy being
    /// checked.
    /// </summary>
    public override string TransCode => "202015";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("srcMerNo")]
    public string SrcMerNo { get; set; }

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
