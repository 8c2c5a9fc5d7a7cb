using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// 商户信息查询
/// </summary>
public class TradeMerchantQuery : BaseRequest
{
    /// <summary>
    /// Merchant query without T0Amt.
    /// </summary>
    public override string TransCode => "202006";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }
}
