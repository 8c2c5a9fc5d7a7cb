// Stand-in for the payment platform's merchant self-contract API, not the platform. It decrypts
// and checks each request as the platform does and keeps applications, changes, remittances and
// pictures in memory; only GET /stub/remit/{account} shows what a bank statement would.
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace UnionPlatformStub;

public class MerchantApi(StubSettings settings, JObject data)
{
    /// <summary>
    /// One stored record: an application (complex_upload), an account alteration or a certificate
    /// change, each under its own ums_reg_id.
    /// </summary>
    class Record
    {
        public required JObject Request;
        public string Status = "00";
        public string? MerNo;
    }

    static readonly string[] Required =
    [
        "accesser_user_id", "reg_mer_type", "legal_name", "legal_idcard_no", "legal_mobile", "legal_card_deadline", "shop_name",
        "bank_no", "bank_acct_type", "bank_acct_no", "bank_acct_name", "shop_province_id", "shop_city_id", "shop_country_id",
        "mccCode", "product", "pic_list",
    ];

    readonly Dictionary<string, Record> applications = new(), alterations = new(), certChanges = new();
    readonly Dictionary<string, long> remitted = new(), balances = new();
    readonly Dictionary<string, byte[]> pictures = new();
    readonly HashSet<string> sequences = new();
    int sequence;

    public void Map(WebApplication app)
    {
        app.MapMethods("/self-contract-nmrs/interface/autoReg", ["GET", "POST"], async (HttpContext ctx) =>
        {
            var form = ctx.Request.HasFormContentType ? await ctx.Request.ReadFormAsync() : null;
            string Field(string name) => (form != null ? form[name] : ctx.Request.Query[name]).ToString();
            lock (applications) return StubApp.Json(Handle(Field("accesser_id"), Field("json_data"), Field("sign_data")));
        });
        app.MapGet("/stub/remit/{account}", (string account) =>
        {
            lock (applications)
                return remitted.TryGetValue(account, out var amount) ? StubApp.Json(new JObject { ["trans_amt"] = amount }) : Results.NotFound();
        });
    }

    JObject Handle(string accesserId, string jsonData, string signData)
    {
        if (accesserId != settings.AccesserId) return Reply("1001", "接入机构不存在");
        string plain;
        try
        {
            using var des = TripleDES.Create();
            des.Key = Encoding.UTF8.GetBytes(settings.AccesserKey);
            plain = Encoding.UTF8.GetString(des.DecryptEcb(Convert.FromHexString(jsonData), PaddingMode.PKCS7));
        }
        catch (Exception)
        {
            return Reply("1005", "解密失败");
        }
        if (Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(plain))).ToLower() != signData) return Reply("1001", "验签失败");
        var req = JObject.Parse(plain);
        var seq = (string?)req["request_seq"] ?? "";
        if (seq == "" || seq.Length > 30) return Reply("1003", "字段不合法：request_seq");
        if (!sequences.Add(seq)) return Reply("1002", "流水号已存在");
        var reply = Serve((string?)req["service"] ?? "", req);
        reply["request_seq"] = seq;
        return reply;
    }

    JObject Serve(string service, JObject req)
    {
        var umsRegId = (string?)req["ums_reg_id"] ?? "";
        var account = (string?)req["company_account"] ?? "";
        switch (service)
        {
            case "complex_upload":
                var missing = Required.FirstOrDefault(name => req[name] is JArray list ? list.Count == 0 : string.IsNullOrEmpty(req[name]?.ToString()));
                if (missing != null) return Reply("1003", "字段不合法：" + missing);
                return Stored(applications, req);
            case "pic_upload":
                var match = Regex.Match((string?)req["pic_base64"] ?? "", "^data:image/(\\w+);base64,(.+)$");
                if (!match.Success) return Reply("1003", "字段不合法：pic_base64");
                var bytes = Convert.FromBase64String(match.Groups[2].Value);
                var path = $"/pic/{Guid.NewGuid():N}.{match.Groups[1].Value}";
                pictures[path] = bytes;
                return Reply("0000", "成功", new() { ["file_path"] = path, ["file_type"] = match.Groups[1].Value, ["file_size"] = bytes.Length.ToString() });
            case "branch_bank_list":
                var branches = data["branches"]!.Where(b => (string?)b["areaCode"] == (string?)req["areaCode"] && ((string)b["name"]!).Contains((string?)req["key"] ?? ""))
                    .Select(b => new JObject { ["code"] = b["code"], ["bankBranchName"] = b["name"] });
                return Reply("0000", "成功", new() { ["branchBankList"] = new JArray(branches) });
            case "data_download":
                var areas = data["areas"]![(string?)req["data_type"] ?? ""];
                return areas == null ? Reply("1003", "字段不合法：data_type") : Reply("0000", "成功", new() { ["data"] = areas });
            case "complex_alter_acctinfo" or "nmrs_cert_change" or "nmrs_mchnt_cert_change" or "nmrs_legalman_cert_change":
                var merNo = (string?)(req["mer_no"] ?? req["merNo"]);
                if (!applications.Values.Any(a => a.MerNo != null && a.MerNo == merNo)) return Reply("1003", "字段不合法：商户号不存在");
                return Stored(service == "complex_alter_acctinfo" ? alterations : certChanges, req, merNo);
            case "alter_qry":
                if (!alterations.TryGetValue(umsRegId, out var alteration)) return Reply("1003", "字段不合法：ums_reg_id");
                var items = alterations.Where(a => a.Value.MerNo == alteration.MerNo).Select(a => new JObject
                {
                    ["ums_reg_id"] = a.Key,
                    ["request_seq"] = a.Value.Request["request_seq"],
                    ["apply_status"] = a.Value.Status,
                    ["apply_status_msg"] = a.Value.Status == "1" ? "处理成功" : "处理中",
                });
                return Reply("0000", "成功", new() { ["ums_reg_id"] = umsRegId, ["mchnt_id"] = alteration.MerNo, ["alterQryList"] = new JArray(items) });
            case "alter_sign":
                if (!alterations.TryGetValue(umsRegId, out alteration)) return Reply("1003", "字段不合法：ums_reg_id");
                alteration.Status = "1";
                return Reply("0000", "成功", new() { ["ums_reg_id"] = umsRegId, ["apply_status"] = "1", ["apply_status_msg"] = "处理成功" });
            case "nmrs_cert_change_sign":
                if (!certChanges.TryGetValue(umsRegId, out var change)) return Reply("1003", "字段不合法：ums_reg_id");
                change.Status = "01";
                return Reply("0000", "成功", new() { ["ums_reg_id"] = umsRegId, ["apply_status"] = "01", ["apply_status_msg"] = "签约成功" });
        }
        // The remaining services all name an application or an alteration.
        var record = applications.GetValueOrDefault(umsRegId) ?? alterations.GetValueOrDefault(umsRegId);
        if (record == null) return Reply("1003", "字段不合法：ums_reg_id");
        switch (service)
        {
            case "agreement_sign" when applications.ContainsKey(umsRegId):
                record.Status = "01";
                record.MerNo ??= $"898{++sequence:D12}";
                return Reply("0000", "成功", new() { ["ums_reg_id"] = umsRegId, ["apply_status"] = "01", ["mer_no"] = record.MerNo });
            case "apply_qry" when applications.ContainsKey(umsRegId):
                return Reply("0000", "成功", new()
                {
                    ["ums_reg_id"] = umsRegId,
                    ["apply_status"] = record.Status,
                    ["apply_status_msg"] = record.Status == "01" ? "签约成功" : "签约中",
                    ["mer_no"] = record.MerNo,
                    ["mchntName"] = record.Request["shop_name"],
                });
            case "bfn_name_list_qry" when applications.ContainsKey(umsRegId):
                var names = record.Request["bnfList"]?.Select(b => (string?)b["bnfName"]) ?? [];
                return Reply("0000", "成功", new() { ["bfnNameList"] = string.Join(",", names), ["shareholderNameList"] = "" });
            case "request_account_verify" or "acctchange_send_amt":
                if (account == "") return Reply("1003", "字段不合法：company_account");
                var amount = RandomNumberGenerator.GetInt32(1, 100);
                remitted[account] = amount;
                balances[account] = balances.GetValueOrDefault(account) + amount;
                return Reply("0000", "已打款");
            case "company_account_verify" or "acctchange_verify_amt":
                return remitted.TryGetValue(account, out var sent) && sent == StubApp.Amount(req["trans_amt"])
                    ? Reply("0000", "验证成功")
                    : Reply("1003", "字段不合法：trans_amt");
            case "nmrs_qry_entp_account_detail":
                return Reply("0000", "成功", new() { ["company_account"] = account, ["account_balance"] = balances.GetValueOrDefault(account).ToString() });
        }
        return Reply("1003", "字段不合法：service");
    }

    /// <summary>
    /// Stores the request under a new ums_reg_id and answers that id.
    /// </summary>
    JObject Stored(Dictionary<string, Record> records, JObject req, string? merNo = null)
    {
        var id = $"{DateTime.Now:yyyyMMdd}{++sequence:D8}";
        // An alteration starts at 0 (处理中); applications and certificate changes at 00 (签约中).
        records[id] = new Record { Request = req, MerNo = merNo, Status = records == alterations ? "0" : "00" };
        return Reply("0000", "成功", new() { ["ums_reg_id"] = id });
    }

    static JObject Reply(string code, string message, JObject? fields = null)
    {
        var reply = fields ?? new JObject();
        reply["res_code"] = code;
        reply["res_msg"] = message;
        return reply;
    }
}
