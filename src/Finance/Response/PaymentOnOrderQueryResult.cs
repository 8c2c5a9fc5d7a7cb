/*
 * Reply to a single payout query, read by Newtonsoft.Json from the camelCase keys below on top of
 * BaseResponse. Fee and most amount fields are nullable longs, so a missing key leaves null rather
 * than 0. orderAmt is the only non-nullable amount and reads 0 when absent. Order status and the
 * error message come back as free text, so callers compare strings.
 */
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response;

public class PaymentOnOrderQueryResult : BaseResponse
{
    /// <summary>
    /// Merchant number echoed back, kept as a string.
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 0 实时代付
    /// 1 追缴
    /// </summary>
    [JsonProperty("orderType")]
    public string OrderType { get; set; }

    /// <summary>
    /// 手工白名单代付
    /// </summary>
    [JsonProperty("reqJournalNo")]
    public string ReqJournalNo { get; set; }

    /// <summary>
    /// 处理中
    /// 交易成功
    /// 交易失败
    /// 受理失败
    /// </summary>
    [JsonProperty("orderStatus")]
    public string OrderStatus { get; set; }

    /// <summary>
    /// Text that goes with orderStatus; it may be null when the key is absent.
    /// </summary>
    [JsonProperty("errMsg")]
    public string ErrMsg { get; set; }

    /// <summary>
    /// 1000000
    /// </summary>
    [JsonProperty("orderAmt")]
    public long OrderAmt { get; set; }

    /// <summary>
    /// 1000
    /// </summary>
    [JsonProperty("fee")]
    public long? Fee { get; set; }

    /// <summary>
    /// 1000
    /// </summary>
    [JsonProperty("handlingAmt")]
    public long? HandlingAmt { get; set; }

    /// <summary>
    /// 0
    /// </summary>
    [JsonProperty("uncheckedAmt")]
    public long? UncheckedAmt { get; set; }

    /// <summary>
    /// Nullable like fee, so a missing checkedAmt stays null instead of 0.
    /// </summary>
    [JsonProperty("checkedAmt")]
    public long? CheckedAmt { get; set; }

    [JsonProperty("failAmt")]
    public long? FailAmt { get; set; }

    /// <summary>
    /// returnAmt is also nullable; a value of 0 and a missing value stay distinct.
    /// </summary>
    [JsonProperty("returnAmt")]
    public long? ReturnAmt { get; set; }

    /// <summary>
    /// The payee fields use the same keys as PaymentOnSingleTrans, so the sent and returned values
    /// can be matched.
    /// </summary>
    [JsonProperty("acctName")]
    public string AcctName { get; set; }

    [JsonProperty("acctNo")]
    public string AcctNo { get; set; }

    [JsonProperty("bankNo")]
    public string BankNo { get; set; }

    [JsonProperty("bankName")]
    public string BankName { get; set; }

    /// <summary>
    /// The payer fields use the same keys as the request.
    /// </summary>
    [JsonProperty("payerName")]
    public string PayerName { get; set; }

    [JsonProperty("payerAcctNo")]
    public string PayerAcctNo { get; set; }

    /// <summary>
    /// 3
    /// </summary>
    [JsonProperty("dcFlag")]
    public string DcFlag { get; set; }

    [JsonProperty("resume")]
    public string Resume { get; set; }

    [JsonProperty("reserve1")]
    public string Reserve1 { get; set; }

    [JsonProperty("reserve2")]
    public string Reserve2 { get; set; }

    /// <summary>
    /// Plain strings with no default, null when absent.
    /// </summary>
    [JsonProperty("ps")]
    public string Ps { get; set; }
}
