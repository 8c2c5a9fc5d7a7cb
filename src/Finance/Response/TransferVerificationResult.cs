/*
 * Reply to the 202013 request, with merchant number, account type and balance. BalAmt is nullable,
 * so a missing balAmt key reads null, not 0.
 */
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response;

public class TransferVerificationResult: BaseResponse
{
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 1
    /// </summary>
    [JsonProperty("acctType")]
    public string AcctType { get; set; }

    [JsonProperty("balAmt")]
    public long? BalAmt { get; set; }
    
    [JsonProperty("reserve1")]
    public string Reserve1 { get; set; }

    [JsonProperty("reserve2")]
    public string Reserve2 { get; set; }
}
