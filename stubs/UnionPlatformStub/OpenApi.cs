// Stand-in for the payment platform's open API (orders), not the platform. Orders live in memory;
// every call is checked against the app key, and only POST /stub/pay/{merOrderId} plays the buyer.
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace UnionPlatformStub;

public class OpenApi(StubSettings settings)
{
    class Order
    {
        public required string MerOrderId;
        public long TotalAmount, RefundAmount;
        public bool Secure, SecureDone;
        public string Status = "WAIT_BUYER_PAY";
        public string TargetOrderId = "";
        public Dictionary<string, long> Refunds = new();
    }

    readonly Dictionary<string, Order> orders = new();
    int sequence;

    public void Map(WebApplication app)
    {
        app.MapPost("/v1/netpay/{**action}", async (string action, HttpContext ctx) =>
        {
            var body = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
            var header = ctx.Request.Headers.Authorization.ToString();
            var auth = Regex.Matches(header, "(\\w+)=\"([^\"]*)\"").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            if (!header.StartsWith("OPEN-BODY-SIG ")
                || !SignatureValid(auth.GetValueOrDefault("AppId"), auth.GetValueOrDefault("Timestamp"), auth.GetValueOrDefault("Nonce"), body, auth.GetValueOrDefault("Signature")))
                return StubApp.Json(Error("UNAUTHORIZED", "签名验证失败"), 401);
            lock (orders) return StubApp.Json(Handle(action, JObject.Parse(body)));
        });
        foreach (var page in new[] { "webpay/pay", "wxpay/h5-pay", "trade/h5-pay" })
            app.MapGet("/v1/netpay/" + page, (string? authorization, string? appId, string? timestamp, string? nonce, string? content, string? signature) =>
            {
                if (authorization != "OPEN-FORM-PARAM" || content == null || !SignatureValid(appId, timestamp, nonce, content, signature))
                    return Results.Content("<html><body>签名验证失败</body></html>", "text/html", Encoding.UTF8, 401);
                JObject reply;
                lock (orders) reply = Place(page, JObject.Parse(content));
                return (string?)reply["errCode"] == "SUCCESS"
                    ? Results.Content($"<html><body>订单 {reply["merOrderId"]} 金额 {reply["totalAmount"]} 分</body></html>", "text/html", Encoding.UTF8)
                    : Results.Content($"<html><body>{reply["errMsg"]}</body></html>", "text/html", Encoding.UTF8, 400);
            });
        app.MapPost("/stub/pay/{merOrderId}", (string merOrderId) =>
        {
            lock (orders)
            {
                if (!orders.TryGetValue(merOrderId, out var order) || order.Status != "WAIT_BUYER_PAY")
                    return StubApp.Json(Error("ORDER_STATUS_ERROR", "订单不存在或不是待支付状态"), 409);
                order.Status = "TRADE_SUCCESS";
                return StubApp.Json(new JObject { ["merOrderId"] = merOrderId, ["status"] = order.Status });
            }
        });
    }

    /// <summary>
    /// Checks appId and the HMAC-SHA256 (app key) over appId + timestamp + nonce + hex SHA-256 of the body.
    /// </summary>
    bool SignatureValid(string? appId, string? timestamp, string? nonce, string body, string? signature)
    {
        var digest = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(body))).ToLower();
        var expected = Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(settings.AppKey), Encoding.UTF8.GetBytes(appId + timestamp + nonce + digest)));
        return appId == settings.AppId && expected == signature;
    }

    JObject Handle(string action, JObject req)
    {
        switch (action)
        {
            case "wx/unified-order" or "trade/precreate" or "trade/create" or "acp/js-pay":
                return Place(action, req);
            case "acp/user-id-query":
                var code = (string?)req["userAuthCode"];
                if (string.IsNullOrEmpty(code)) return Error("INVALID_REQUEST_PARAMETER", "userAuthCode不能为空");
                var userId = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(code + "|" + req["appUpIdentifier"]))).ToLower()[..32];
                return Success(new JObject { ["userId"] = userId });
        }
        if (!orders.TryGetValue((string?)req["merOrderId"] ?? "", out var order))
            return Error("ORDER_NOT_EXIST", "订单不存在");
        var reply = new JObject { ["merOrderId"] = order.MerOrderId };
        switch (action)
        {
            case "query":
                reply["totalAmount"] = order.TotalAmount;
                reply["refundAmount"] = order.RefundAmount;
                break;
            case "close":
                if (order.Status != "WAIT_BUYER_PAY") return Error("ORDER_STATUS_ERROR", "订单已支付或已关闭，不能关闭");
                order.Status = "TRADE_CLOSED";
                return Success(reply);
            case "refund":
                var refundOrderId = (string?)req["refundOrderId"] ?? "";
                var amount = StubApp.Amount(req["refundAmount"]);
                if (order.Status != "TRADE_SUCCESS") return Error("ORDER_STATUS_ERROR", "订单未支付或已全额退款");
                if (refundOrderId == "" || order.Refunds.ContainsKey(refundOrderId)) return Error("INVALID_REQUEST_PARAMETER", "退款订单号为空或重复");
                if (amount <= 0 || amount > order.TotalAmount - order.RefundAmount) return Error("REFUND_AMOUNT_EXCEED", "退款金额超过可退金额");
                order.Refunds[refundOrderId] = amount;
                order.RefundAmount += amount;
                if (order.RefundAmount == order.TotalAmount) order.Status = "REFUND";
                reply["refundOrderId"] = refundOrderId;
                reply["refundAmount"] = amount;
                reply["refundStatus"] = "SUCCESS";
                break;
            case "refund-query":
                var id = (string?)req["refundOrderId"] ?? "";
                if (!order.Refunds.TryGetValue(id, out var refunded)) return Error("REFUND_NOT_EXIST", "退款订单不存在");
                reply["refundOrderId"] = id;
                reply["refundAmount"] = refunded;
                reply["refundStatus"] = "SUCCESS";
                return Success(reply);
            case "secure-complete" or "secure-cancel":
                if (order.Status != "TRADE_SUCCESS" || !order.Secure || order.SecureDone)
                    return Error("ORDER_STATUS_ERROR", "订单不是待确认的已支付担保交易");
                order.SecureDone = true;
                if (action == "secure-cancel") order.Status = "TRADE_CLOSED";
                else reply["completedAmount"] = StubApp.Amount(req["completedAmount"]);
                break;
            default:
                return Error("INVALID_REQUEST_PARAMETER", "不支持的接口");
        }
        reply["status"] = order.Status;
        return Success(reply);
    }

    /// <summary>
    /// Stores a new unpaid order and answers it with the pay request its channel needs.
    /// </summary>
    JObject Place(string action, JObject req)
    {
        var merOrderId = (string?)req["merOrderId"];
        var total = StubApp.Amount(req["totalAmount"]);
        if (string.IsNullOrEmpty(merOrderId) || total <= 0) return Error("INVALID_REQUEST_PARAMETER", "merOrderId或totalAmount不合法");
        if (orders.ContainsKey(merOrderId)) return Error("DUPLICATE_ORDER", "商户订单号重复");
        var order = orders[merOrderId] = new Order
        {
            MerOrderId = merOrderId,
            TotalAmount = total,
            Secure = string.Equals(req["secureTransaction"]?.ToString(), "true", StringComparison.OrdinalIgnoreCase),
            TargetOrderId = $"{DateTime.Now:yyyyMMdd}{++sequence:D8}",
        };
        var reply = new JObject
        {
            ["merOrderId"] = merOrderId,
            ["totalAmount"] = total,
            ["status"] = order.Status,
            ["targetOrderId"] = order.TargetOrderId,
        };
        var payRequest = new JObject { ["appId"] = req["subAppId"], ["package"] = "prepay_id=" + order.TargetOrderId, ["totalAmount"] = total };
        var key = action switch
        {
            "wx/unified-order" => (string?)req["tradeType"] == "MINI" ? "miniPayRequest" : "jsPayRequest",
            "trade/precreate" => "appPayRequest",
            "acp/js-pay" => "jsPayRequest",
            _ => null,
        };
        if (key != null) reply[key] = payRequest;
        return Success(reply);
    }

    static JObject Success(JObject reply)
    {
        reply["errCode"] = "SUCCESS";
        return reply;
    }

    static JObject Error(string code, string message) => new() { ["errCode"] = code, ["errMsg"] = message };
}
