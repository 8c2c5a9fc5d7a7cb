/*
 * Request for one payout order under code 202009, with the payee's account and bank details, the
 * payer's name and account, and free-text fields, built on BaseRequest's timestamp, request id and
 * signature. Unlike the split requests, the amount is a long rather than a string.
 */
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

public class PaymentOnSingleTrans : BaseRequest
{
    /// <summary>
    /// Read-only override, so every instance reports 202009 and callers cannot change it.
    /// </summary>
    public override string TransCode => "202009";

    /// <summary>
    /// 商户号
    /// </summary>
    [JsonProperty("merNo")]
    public string MerNo { get; set; }

    /// <summary>
    /// 账户类型
    /// </summary>
    [JsonProperty("acctType")]
    public string AcctType { get; set; }

    /// <summary>
    /// 代付金额
    /// </summary>
    [JsonProperty("payAmt")]
    public long PayAmt { get; set; }

    /// <summary>
    /// 收款人
    /// </summary>
    [JsonProperty("acctName")]
    public string AcctName { get; set; }

    /// <summary>
    /// 收款人账号
    /// </summary>
    [JsonProperty("acctNo")]
    public string AcctNo { get; set; }

    /// <summary>
    /// Bound to bankNo as a plain string with no default, so it is null until assigned.
    /// </summary>
    [JsonProperty("bankNo")]
    public string BankNo { get; set; }

    [JsonProperty("bankName")]
    public string BankName { get; set; }

    [JsonProperty("matchMode")]
    public string MatchMode { get; set; }

    /// <summary>
    /// Unlike the split requests, ps has no empty-string default and stays null unless set.
    /// </summary>
    [JsonProperty("ps")]
    public string Ps { get; set; }

    [JsonProperty("resume")]
    public string Resume { get; set; }

    /// <summary>
    /// 付款人户名
    /// </summary>
    [JsonProperty("payerName")]
    public string PayerName { get; set; }

    /// <summary>
    /// 付款人账号
    /// </summary>
    [JsonProperty("payerAcctNo")]
    public string PayerAcctNo { get; set; }

    /// <summary>
    /// reserve1 and reserve2 are plain strings with no default.
    /// </summary>
    [JsonProperty("reserve1")]
    public string Reserve1 { get; set; }

    [JsonProperty("reserve2")]
    public string Reserve2 { get; set; }
}
