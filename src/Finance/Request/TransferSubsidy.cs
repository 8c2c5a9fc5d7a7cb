using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// 备付金转账
/// </summary>
public class TransferSubsidy : BaseRequest
{
    /// <summary>
    /// Reserve transfer between merchants. PayAmt is a string in the smallest unit; fields left
    /// empty are sent as empty strings, not left out.
    /// </summary>
    public override string TransCode => "202014";

    /// <summary>
    /// 商户号 - 转出
    /// </summary>
    [JsonProperty("srcMerNo")]
    public string SrcMerNo { get; set; }

    /// <summary>
    /// 商户号 - 接受
    /// </summary>
    [JsonProperty("targetMerNo")]
    public string TargetMerNo { get; set; }

    /// <summary>
    /// 备付金转账传2222222222
    /// </summary>
    [JsonProperty("bussType")]
    public string BussType { get; set; } = string.Empty;

    /// <summary>
    /// 转账金额 - 金额(单位：分)
    /// </summary>
    [JsonProperty("payAmt")]
    public string PayAmt { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    [JsonProperty("remark")]
    public string Remark { get; set; } = string.Empty;

    /// <summary>
    /// 原交易商户订单号
    /// </summary>
    [JsonProperty("srcMerOrderNo")]
    public string SrcMerOrderNo { get; set; } = string.Empty;

    /// <summary>
    /// 原个人账户金额
    /// </summary>
    [JsonProperty("srcPayAmt")]
    public string SrcPayAmt { get; set; } = string.Empty;
}
