using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// Account-funds query; AcctType takes the codes listed on that property as strings.
/// </summary>
public class PaymentOnMerchantAmtQuery : BaseRequest
{
    /// <summary>
    /// 交易码 - 交易资金查询
    /// </summary>
    public override string TransCode => "202011";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 账户类型 0-银联账户，1-收款账号，2-奖励账户
    /// </summary>
    [JsonProperty("acctType")]
    public string AcctType { get; set; }
}
