// Stand-in for the payment platform's finance API, not the platform. Merchants, their balances and
// trades start from platform-data.json; every change stays in memory. Requests must carry the
// merchant's RSA signature, and replies are signed with the platform's key.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnionPlatformStub;

/// <summary>
/// Serves every finance transaction code on one POST route, passing each request through three
/// steps: it copies the header fields into the reply, checks the signature, then runs Handle while
/// holding a lock on the merchant list, and finally signs the reply over its non-blank fields
/// sorted by name. Handle chooses its work by transaction code and reads and changes the shared
/// state: a deep copy of the merchants with their balances and trades, the split and transfer
/// records keyed by request date and request id, and the payout list. Records that one code writes
/// are found by a later code, which looks them up by the same date and journal number.
/// </summary>
public class FinanceApi(StubSettings settings, JObject data)
{
    const string Ok = "99999999", BadSignature = "11111111", NoMerchant = "FAN00001", TooLittle = "FAN00002", BadAmount = "FAN00003", Unsupported = "FAN00004", NotFound = "FAN00012";

    readonly JArray merchants = (JArray)data["merchants"]!.DeepClone();
    readonly Dictionary<(string, string), JObject> splits = new(), transfers = new();
    readonly List<JObject> payouts = new();

    public void Map(WebApplication app)
    {
        app.MapPost("/channel/Business/UnifyMulti/{transCode}", async (string transCode, HttpContext ctx) =>
        {
            var req = JObject.Parse(await new StreamReader(ctx.Request.Body).ReadToEndAsync());
            var reply = new JObject();
            foreach (var name in new[] { "transCode", "verNo", "srcReqDate", "srcReqTime", "srcReqId" })
                reply[name] = req[name];
            if (!SignatureValid(req)) Fail(reply, BadSignature, "验签失败");
            else lock (merchants) Handle(transCode, req, reply);
            using var rsa = settings.PlatformCert.GetRSAPrivateKey()!;
            var text = string.Join("&", reply.Properties().Select(p => new KeyValuePair<string, string>(p.Name, Text(p.Value)))
                .Where(kvp => !string.IsNullOrWhiteSpace(kvp.Value)).OrderBy(kvp => kvp.Key).Select(kvp => $"{kvp.Key}={kvp.Value}"));
            reply["signature"] = Convert.ToHexString(rsa.SignData(Encoding.UTF8.GetBytes(text), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)).ToLower();
            return StubApp.Json(reply);
        });
    }

    /// <summary>
    /// The signature must verify with the merchant's certificate over all other fields, sorted
    /// ordinally as key=value and joined by &amp;, empty values included.
    /// </summary>
    bool SignatureValid(JObject req)
    {
        var signature = (string?)req["signature"] ?? "";
        var text = string.Join("&", req.Properties().Where(p => p.Name != "signature").OrderBy(p => p.Name, StringComparer.Ordinal).Select(p => $"{p.Name}={Text(p.Value)}"));
        using var rsa = settings.MerchantCert.GetRSAPublicKey()!;
        try
        {
            return rsa.VerifyData(Encoding.UTF8.GetBytes(text), Convert.FromHexString(signature), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }
        catch (FormatException)
        {
            return false;
        }
    }

    void Handle(string transCode, JObject req, JObject reply)
    {
        string Field(string name) => (string?)req[name] ?? "";
        var key = (Field("srcReqDate"), Field("srcReqId"));
        var amount = StubApp.Amount(req["payAmt"]);
        if (transCode == "202015")
        {
            if (!transfers.TryGetValue((Field("reqDate"), Field("reqJournalNo")), out var found) || (string?)found["srcMerNo"] != Field("srcMerNo"))
            {
                Fail(reply, NotFound, "转账记录不存在");
                return;
            }
            Succeed(reply, new JObject { ["srcMerNo"] = found["srcMerNo"], ["reqDate"] = Field("reqDate"), ["reqJournalNo"] = Field("reqJournalNo"), ["status"] = "1", ["orderSet"] = new JArray(found).ToString(Formatting.None) });
            return;
        }
        var merchant = Merchant(transCode == "202014" ? Field("srcMerNo") : Field("merNo"));
        if (merchant == null)
        {
            Fail(reply, NoMerchant, "商户不存在");
            return;
        }
        var balances = (JObject)merchant["balances"]!;
        var balance = Balance(balances, Field("acctType"));
        var trade = merchant["trades"]!.FirstOrDefault(t => (string?)t["merOrderNo"] == Field(transCode == "202007" ? "queryValue" : "merOrderNo"));
        if (amount < 0)
        {
            Fail(reply, BadAmount, "金额不合法");
            return;
        }
        switch (transCode)
        {
            case "202006" or "202016":
                var info = new JObject { ["canPayAmt"] = CanPay(merchant).ToString() };
                foreach (var name in new[] { "merNo", "merName", "groupId", "topMer", "merLevel" })
                    info[name] = merchant[name];
                if (transCode == "202016") info["t0Amt"] = merchant["t0Amt"]!.ToString();
                Succeed(reply, info);
                break;
            case "202007":
                if (trade == null || (Field("transDate") != "" && Field("transDate") != (string?)trade["transDate"]))
                {
                    Fail(reply, NotFound, "交易不存在");
                    break;
                }
                Succeed(reply, new JObject
                {
                    ["merNo"] = merchant["merNo"], ["stlDate"] = trade["transDate"], ["merOrderNo"] = trade["merOrderNo"], ["canPayAmt"] = CanPay(trade),
                    ["settleStatus"] = "1", ["merFee"] = trade["merFee"], ["txnAmt"] = trade["txnAmt"], ["paidAmt"] = Paid(trade, "paidAmt"),
                    ["allottedAmt"] = Paid(trade, "allottedAmt"), ["transDt"] = trade["transDate"],
                });
                break;
            case "202001" or "202003" or "202002" or "202004":
                var byTrade = transCode is "202001" or "202003";
                if (byTrade && trade == null)
                    Fail(reply, NotFound, "交易不存在");
                else if (amount > (byTrade ? CanPay(trade!) : CanPay(merchant)))
                    Fail(reply, TooLittle, "可分账金额不足");
                else
                {
                    var field = transCode is "202001" or "202002" ? "paidAmt" : "allottedAmt";
                    var left = amount;
                    IEnumerable<JToken> scope = byTrade ? [trade!] : merchant["trades"]!;
                    foreach (var t in scope)
                    {
                        var part = Math.Min(left, CanPay(t));
                        t[field] = Paid(t, field) + part;
                        left -= part;
                    }
                    splits[key] = new JObject { ["merNo"] = merchant["merNo"], ["orderNo"] = Field("srcReqId"), ["orderType"] = transCode, ["status"] = "2", ["orderAmt"] = amount };
                    Succeed(reply, new JObject());
                }
                break;
            case "202008":
                if (!splits.TryGetValue((Field("reqDate"), Field("reqJournalNo")), out var split) || (string?)split["merNo"] != Field("merNo"))
                {
                    Fail(reply, NotFound, "划款记录不存在");
                    break;
                }
                var order = (JObject)split.DeepClone();
                order.Remove("merNo");
                Succeed(reply, new JObject { ["merNoOutput"] = Field("merNo"), ["reqDateOutput"] = Field("reqDate"), ["reqJournalNoOutput"] = Field("reqJournalNo"), ["status"] = "1", ["orderSet"] = new JArray(order).ToString(Formatting.None) });
                break;
            case "202009":
                if (amount > balance)
                {
                    Fail(reply, TooLittle, "账户余额不足");
                    break;
                }
                balances[Field("acctType")] = balance - amount;
                var payout = new JObject { ["merNo"] = Field("merNo"), ["transDate"] = Field("srcReqDate"), ["orderType"] = "0", ["reqJournalNo"] = Field("srcReqId"), ["orderStatus"] = "1", ["orderAmt"] = amount, ["fee"] = 0 };
                foreach (var name in new[] { "acctName", "acctNo", "bankNo", "bankName", "payerName", "payerAcctNo", "resume", "ps", "reserve1", "reserve2" })
                    payout[name] = req[name];
                payouts.Add(payout);
                Succeed(reply, new JObject());
                break;
            case "202010":
                var one = payouts.FirstOrDefault(p => (string?)p["merNo"] == Field("merNo") && (string?)p["transDate"] == Field("transDate") && (string?)p["reqJournalNo"] == Field("reqJournalNo"));
                if (one == null) Fail(reply, NotFound, "代付记录不存在");
                else
                {
                    var found = (JObject)one.DeepClone();
                    found.Remove("transDate");
                    Succeed(reply, found);
                }
                break;
            case "202011":
                Succeed(reply, new JObject { ["merNo"] = Field("merNo"), ["acctType"] = Field("acctType"), ["balAmt"] = balance });
                break;
            case "202012":
                const int pageSize = 10;
                var day = payouts.Where(p => (string?)p["merNo"] == Field("merNo") && (string?)p["transDate"] == Field("transDate")
                    && (Field("orderType") == "" || (string?)p["orderType"] == Field("orderType"))).ToList();
                var page = int.TryParse(Field("pageIdx"), out var index) && index > 0 ? index : 1;
                var items = day.Skip((page - 1) * pageSize).Take(pageSize).Select(p => { var item = (JObject)p.DeepClone(); item.Remove("merNo"); item.Remove("transDate"); return item; });
                Succeed(reply, new JObject
                {
                    ["merNo"] = Field("merNo"), ["orderType"] = Field("orderType"), ["pageIdx"] = page.ToString(), ["pageSize"] = pageSize.ToString(),
                    ["totalPage"] = ((day.Count + pageSize - 1) / pageSize).ToString(), ["ordersList"] = new JArray(items),
                });
                break;
            case "202013":
                var check = new JObject { ["merNo"] = Field("merNo"), ["acctType"] = Field("acctType"), ["balAmt"] = balance };
                if (amount > balance) Fail(reply, TooLittle, "账户余额不足", check);
                else Succeed(reply, check);
                break;
            case "202014":
                var target = Merchant(Field("targetMerNo"));
                if (target == null)
                {
                    Fail(reply, NoMerchant, "目标商户不存在");
                    break;
                }
                var enough = amount <= Balance(balances, "0");
                if (enough)
                {
                    balances["0"] = Balance(balances, "0") - amount;
                    target["balances"]!["0"] = Balance((JObject)target["balances"]!, "0") + amount;
                }
                transfers[key] = new JObject
                {
                    ["orderNo"] = Field("srcReqId"), ["bussType"] = Field("bussType"), ["srcMerNo"] = Field("srcMerNo"), ["targetMerNo"] = Field("targetMerNo"),
                    ["orderAmt"] = amount.ToString(), ["status"] = enough ? "2" : "3", ["errorMsg"] = enough ? "" : "备付金余额不足", ["orderFee"] = "0",
                };
                if (enough) Succeed(reply, new JObject());
                else Fail(reply, TooLittle, "备付金余额不足");
                break;
            default:
                Fail(reply, Unsupported, "不支持的交易码");
                break;
        }
    }

    JObject? Merchant(string merNo) => merchants.OfType<JObject>().FirstOrDefault(m => (string?)m["merNo"] == merNo);

    static long Balance(JObject balances, string acctType) => StubApp.Amount(balances[acctType]);

    static long Paid(JToken trade, string field) => StubApp.Amount(trade[field]);

    /// <summary>
    /// What is left of a trade to pay out or split, or of all a merchant's trades.
    /// </summary>
    static long CanPay(JToken merchantOrTrade) => merchantOrTrade["trades"] is JArray trades
        ? trades.Sum(CanPay)
        : StubApp.Amount(merchantOrTrade["txnAmt"]) - StubApp.Amount(merchantOrTrade["merFee"]) - Paid(merchantOrTrade, "paidAmt") - Paid(merchantOrTrade, "allottedAmt");

    static string Text(JToken value) => value is JValue plain ? plain.ToString(System.Globalization.CultureInfo.InvariantCulture) : value.ToString(Formatting.None);

    static void Succeed(JObject reply, JObject fields)
    {
        reply.Merge(fields);
        reply["respCode"] = Ok;
        reply["respMsg"] = "成功";
    }

    static void Fail(JObject reply, string code, string message, JObject? fields = null)
    {
        if (fields != null) reply.Merge(fields);
        reply["respCode"] = code;
        reply["respMsg"] = message;
    }
}
