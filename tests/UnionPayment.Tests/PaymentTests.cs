/*
 * Checks IUnionPayment order handling against the stub platform shared through the Platform
 * fixture. PaidOrder places an AcpPay order and then POSTs to the stub's pay endpoint, so the
 * refund, close and guaranteed-trade tests start from an order the stub treats as paid. Query
 * reads an order back with a fixed InstMid, Mid and Tid. Orders get fresh ids from NewId unless a
 * test reuses one on purpose, and refusals are checked as ErrCode values in replies, not as
 * exceptions.
 */
using QuasaRio.UnionPayment.Models;
using QuasaRio.UnionPayment.Payment;

namespace UnionPayment.Tests;

public class PaymentTests(Platform platform) : IClassFixture<Platform>
{
    readonly IUnionPayment payment = platform.Get<IUnionPayment>();

    /// <summary>
    /// Gives 32 hex digits without dashes, from the "N" format.
    /// </summary>
    static string NewId() => Guid.NewGuid().ToString("N");

    async Task<string> PaidOrder(int amount, bool secure = false)
    {
        var id = NewId();
        var placed = await payment.PlaceOrder(new AcpPayRequest { MerOrderId = id, Mid = "m1", Tid = "t1", TotalAmount = amount, NotifyUrl = "http://localhost/n", SecureTransaction = secure });
        // Placement has to succeed before the stub is told the order is paid;
        // EnsureSuccessStatusCode makes a refused pay call throw instead of leaving an unpaid
        // order.
        Assert.Equal("SUCCESS", placed.ErrCode);
        (await platform.Http.PostAsync($"{platform.Url}/stub/pay/{id}", null)).EnsureSuccessStatusCode();
        return id;
    }

    /// <summary>
    /// InstMid here is always "YUEDANDEFAULT", also for orders placed through other request kinds.
    /// </summary>
    Task<QueryOrderResult> Query(string id) => payment.QueryOrder(new QueryOrderRequest { MerOrderId = id, InstMid = "YUEDANDEFAULT", Mid = "m1", Tid = "t1" });

    [Fact]
    public async Task PageLinks_OpenedPlaceTheOrder()
    {
        var ids = new[] { NewId(), NewId(), NewId() };
        // Page-style requests return a RequestWebUrl, and the order is placed when that link is
        // opened. The third request's OrderDesc holds '&' and '+', which the link must carry
        // without breaking the page request.
        var links = new[]
        {
            await payment.PlaceOrder(new WebPayRequest { MerOrderId = ids[0], TotalAmount = 101, NotifyUrl = "http://localhost/n", Mid = "m1", Tid = "t1" }),
            await payment.PlaceOrder(new WeChatH5Request { MerOrderId = ids[1], TotalAmount = 102, NotifyUrl = "http://localhost/n", Mid = "m1", Tid = "t1" }),
            await payment.PlaceOrder(new AliPayH5OrderRequest { MerOrderId = ids[2], TotalAmount = 103, NotifyUrl = "http://localhost/n", Mid = "m1", Tid = "t1", OrderDesc = "a & b + c" }),
        };
        for (var i = 0; i < 3; i++)
        {
            // The page must load and contain the order id; the order then waits for payment with
            // amount 101 + i, which is "103" when i is 2.
            var page = await platform.Http.GetAsync(links[i].RequestWebUrl);
            Assert.True(page.IsSuccessStatusCode);
            Assert.Contains(ids[i], await page.Content.ReadAsStringAsync());
            var order = await Query(ids[i]);
            Assert.Equal(("SUCCESS", "WAIT_BUYER_PAY", (101 + i).ToString()), (order.ErrCode, order.Status, order.TotalAmount));
        }
    }

    [Fact]
    public async Task ServerOrders_ArePlacedWithTheirPayRequest()
    {
        var ids = Enumerable.Range(0, 5).Select(_ => NewId()).ToArray();
        var wx = await payment.PlaceOrder(new WeChatUnifiedRequest { MerOrderId = ids[0], TotalAmount = 200, SubOpenId = "o1", SubAppId = "wxapp", NotifyUrl = "http://localhost/n", Mid = "m1", Tid = "t1" });
        var mini = await payment.PlaceOrder(new WeChatMiniRequest { MerOrderId = ids[1], TotalAmount = 200, SubOpenId = "o1", NotifyUrl = "http://localhost/n", Mid = "m1", Tid = "t1" });
        var ali = await payment.PlaceOrder(new AliPayOrderRequest { MerOrderId = ids[2], TotalAmount = 200, NotifyUrl = "http://localhost/n", Mid = "m1", Tid = "t1" });
        var aliMini = await payment.PlaceOrder(new AliPayMiniOrderRequest { MerOrderId = ids[3], TotalAmount = 200, UserId = "u1", NotifyUrl = "http://localhost/n", Mid = "m1", Tid = "t1" });
        var acp = await payment.PlaceOrder(new AcpPayRequest { MerOrderId = ids[4], TotalAmount = 200, NotifyUrl = "http://localhost/n", Mid = "m1", Tid = "t1" });

        // These requests place the order at once and return the data a payer's client needs:
        // JsPayRequest, MiniPayRequest, AppPayRequest or TargetOrderId.
        Assert.All(new[] { wx.ErrCode, mini.ErrCode, ali.ErrCode, aliMini.ErrCode, acp.ErrCode }, code => Assert.Equal("SUCCESS", code));
        // The SubAppId "wxapp" must reappear inside the returned JsPayRequest.
        Assert.Contains("wxapp", wx.JsPayRequest!.ToString());
        Assert.NotNull(mini.MiniPayRequest);
        Assert.NotNull(ali.AppPayRequest);
        Assert.NotNull(aliMini.TargetOrderId);
        Assert.NotNull(acp.JsPayRequest);
        // Each order exists and waits for payment right after the call, with no link opened.
        foreach (var id in ids)
            Assert.Equal("WAIT_BUYER_PAY", (await Query(id)).Status);
    }

    [Fact]
    public async Task OrderLife_RefundInPartIsFoundAndAnUnpaidOrderCloses()
    {
        var paid = await PaidOrder(1000);
        // Refunds 300 of 1000, under a RefundOrderId built from the order id.
        var refund = await payment.RefundOrder(new RefundOrderRequest { MerOrderId = paid, InstMid = "YUEDANDEFAULT", RefundOrderId = paid + "R1", RefundAmount = 300, Mid = "m1", Tid = "t1" });
        var found = await payment.QueryRefundOrder(new QueryRefundOrderRequest { MerOrderId = paid, InstMid = "YUEDANDEFAULT", RefundOrderId = paid + "R1", Mid = "m1", Tid = "t1" });
        var order = await Query(paid);

        Assert.Equal(("SUCCESS", "SUCCESS"), (refund.ErrCode, refund.RefundStatus));
        Assert.Equal(("SUCCESS", "300"), (found.ErrCode, found.RefundAmount));
        // After this partial refund, the order stays TRADE_SUCCESS with RefundAmount "300".
        Assert.Equal(("TRADE_SUCCESS", "300"), (order.Status, order.RefundAmount));

        var unpaid = NewId();
        // This order is never paid, so it can be closed; the refusal test shows that closing a
        // paid order is refused.
        await payment.PlaceOrder(new AliPayOrderRequest { MerOrderId = unpaid, TotalAmount = 50, NotifyUrl = "http://localhost/n", Mid = "m1", Tid = "t1" });
        var closed = await payment.CloseOrder(new CloseOrderRequest { MerOrderId = unpaid, InstMid = "APPDEFAULT", Mid = "m1", Tid = "t1" });
        Assert.Equal(("SUCCESS", "TRADE_CLOSED"), (closed.ErrCode, (await Query(unpaid)).Status));
    }

    [Fact]
    public async Task GuaranteedTrade_CompletesOrCancelsOnce()
    {
        var completed = await PaidOrder(500, secure: true);
        // Completing the full 500 succeeds once; the same call a second time must not report
        // SUCCESS.
        var complete = await payment.WebPaySecureComplete(new WebPaySecureComplete { MerOrderId = completed, InstMid = "YUEDANDEFAULT", CompletedAmount = 500, Mid = "m1", Tid = "t1" });
        var again = await payment.WebPaySecureComplete(new WebPaySecureComplete { MerOrderId = completed, InstMid = "YUEDANDEFAULT", CompletedAmount = 500, Mid = "m1", Tid = "t1" });
        var cancelled = await PaidOrder(500, secure: true);
        var cancel = await payment.WebPaySecureCancel(new WebPaySecureCancel { MerOrderId = cancelled, InstMid = "YUEDANDEFAULT", Mid = "m1", Tid = "t1" });
        // A paid order placed without SecureTransaction cannot be cancelled this way.
        var notSecure = await payment.WebPaySecureCancel(new WebPaySecureCancel { MerOrderId = await PaidOrder(500), InstMid = "YUEDANDEFAULT", Mid = "m1", Tid = "t1" });

        Assert.Equal(("SUCCESS", "500"), (complete.ErrCode, complete.CompletedAmount));
        Assert.NotEqual("SUCCESS", again.ErrCode);
        Assert.Equal(("SUCCESS", "TRADE_CLOSED"), (cancel.ErrCode, (await Query(cancelled)).Status));
        Assert.NotEqual("SUCCESS", notSecure.ErrCode);
    }

    [Fact]
    public async Task QueryACPUserId_GivesOneIdForOnePair()
    {
        QueryACPUserIdRequest Request(string code) => new() { UserAuthCode = code, AppUpIdentifier = "UnionPay/1.0 CloudPay", Mid = "m1", Tid = "t1" };
        // The same auth code gives the same UserId, another code gives a different one, and an
        // empty code is refused.
        var first = await payment.QueryACPUserId(Request("code-1"));
        var same = await payment.QueryACPUserId(Request("code-1"));
        var other = await payment.QueryACPUserId(Request("code-2"));
        var empty = await payment.QueryACPUserId(Request(""));

        Assert.Equal("SUCCESS", first.ErrCode);
        Assert.Equal(first.UserId, same.UserId);
        Assert.NotEqual(first.UserId, other.UserId);
        Assert.NotEqual("SUCCESS", empty.ErrCode);
    }

    [Fact]
    public async Task RefusalsComeBackAsThePlatformsErrors()
    {
        // Same options except AppKey, so its query comes back as UNAUTHORIZED.
        var wrongKey = platform.Get<IUnionPayment>(o => o.AppKey = "wrong-key");
        var paid = await PaidOrder(100);
        // Reuses a paid order's id with a different request kind; the stub still reports
        // DUPLICATE_ORDER.
        var duplicate = await payment.PlaceOrder(new WeChatUnifiedRequest { MerOrderId = paid, TotalAmount = 100, SubOpenId = "o1", NotifyUrl = "http://localhost/n", Mid = "m1", Tid = "t1" });
        // A refund of 101 against a 100 order exceeds what is left to refund.
        var pastLeft = await payment.RefundOrder(new RefundOrderRequest { MerOrderId = paid, InstMid = "YUEDANDEFAULT", RefundOrderId = paid + "R", RefundAmount = 101, Mid = "m1", Tid = "t1" });
        var closePaid = await payment.CloseOrder(new CloseOrderRequest { MerOrderId = paid, InstMid = "YUEDANDEFAULT", Mid = "m1", Tid = "t1" });
        var unknown = await Query(NewId());
        var unsigned = await wrongKey.QueryOrder(new QueryOrderRequest { MerOrderId = paid, InstMid = "YUEDANDEFAULT", Mid = "m1", Tid = "t1" });

        Assert.Equal("DUPLICATE_ORDER", duplicate.ErrCode);
        Assert.Equal("REFUND_AMOUNT_EXCEED", pastLeft.ErrCode);
        Assert.Equal("ORDER_STATUS_ERROR", closePaid.ErrCode);
        Assert.Equal("ORDER_NOT_EXIST", unknown.ErrCode);
        Assert.Equal("UNAUTHORIZED", unsigned.ErrCode);
        // None of the refused calls changed the paid order: it is still TRADE_SUCCESS with nothing
        // refunded.
        Assert.Equal(("TRADE_SUCCESS", "0"), ((await Query(paid)).Status, (await Query(paid)).RefundAmount));
    }
}
