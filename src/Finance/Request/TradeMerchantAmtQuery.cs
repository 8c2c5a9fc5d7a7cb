/*
 * Balance query for one merchant under code 202016; it adds only merNo.
 */
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// 商户信息-金额查询
/// </summary>
public class TradeMerchantAmtQuery : BaseRequest
{
    public override string TransCode => "202016";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }
}
