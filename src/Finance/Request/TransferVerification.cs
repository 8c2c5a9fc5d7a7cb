using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// 备付金转账结果查询
/// </summary>
public class TransferVerification : BaseRequest
{
    /// <summary>
    /// Payout check request; AcctType accepts only the codes listed on it.
    /// </summary>
    public override string TransCode => "202013";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 账户类型
    ///
    /// 1=收款账户
    /// 2=奖励账户
    /// </summary>
    [JsonProperty("acctType")]
    public string AcctType { get; set; }

    /// <summary>
    /// 银行账号
    /// </summary>
    [JsonProperty("acctNo")]
    public string AcctNo { get; set; }

    /// <summary>
    /// 账户名称
    /// </summary>
    [JsonProperty("acctName")]
    public string AcctName { get; set; }

    /// <summary>
    /// 代付金额
    ///
    /// 单位：分
    /// </summary>
    [JsonProperty("payAmt")]
    public string PayAmt { get; set; }

    /// <summary>
    /// 交易日期
    /// </summary>
    [JsonProperty("transDate")]
    public string TransDate { get; set; }

    /// <summary>
    /// Sent as is; not read here.
    /// </summary>
    [JsonProperty("reserve1")]
    public string Reserve1 { get; set; }
    
    [JsonProperty("reserve2")]
    public string Reserve2 { get; set; }
}
