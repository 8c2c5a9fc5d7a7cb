using Newtonsoft.Json.Linq;
using QuasaRio.UnionPayment.Finance;
using QuasaRio.UnionPayment.Finance.Request;

namespace UnionPayment.Tests;

/// <summary>
/// Merchant 1 (898100000000001) and 2 (898100000000002) come from the stand-in's data file. Trades
/// of merchant 1 are used only by the trade queries and those of merchant 2 only by the splits;
/// balances are compared before and after.
/// </summary>
public class FinanceTests(Platform platform) : IClassFixture<Platform>
{
    const string Mer1 = "898100000000001", Mer2 = "898100000000002";
    /// <summary>
    /// One client shared by all tests; a test that needs other key files builds its own through
    /// platform.Get with a change to the options.
    /// </summary>
    readonly IUnionFinance finance = platform.Get<IUnionFinance>();

    /// <summary>
    /// Balance of one account type of a merchant; the tests pass type 0 or 1 and compare the value
    /// before and after a call.
    /// </summary>
    async Task<long> Balance(string merNo, string acctType) =>
        (await finance.PaymentOnMerchantAmtQuery(new PaymentOnMerchantAmtQuery { MerNo = merNo, AcctType = acctType })).BalAmt;

    /// <summary>
    /// Every call makes a new OrderNo, so two Auto calls are two different transfers; a test that
    /// wants a repeat sends the same object twice.
    /// </summary>
    static AutoTransferSubsidy Auto(string src, string target, int amount, TransferSubsidyType type = TransferSubsidyType.交易) => new()
    {
        SrcMerNo = src, TargetMerNo = target, Amount = amount, ReqDate = DateTime.Today, OrderNo = Guid.NewGuid().ToString("N"), SrcOrderNo = "ORD1", TransferSubsidyType = type,
    };

    [Fact]
    public async Task TradeQueries_ShowAPayoutAgainstATrade()
    {
        var before = await finance.TradeMerchantQuery(new TradeMerchantQuery { MerNo = Mer1 });
        var payout = new PaymentByTransFlow { MerNo = Mer1, MerOrderNo = "ORD20261201001", PayAmt = "1000" };
        Assert.True((await finance.PaymentByTransFlow(payout)).IsSuccess);
        // Finds the payout by the date and id that the request object carries once it has been
        // sent.
        var operation = await finance.TradeOprateQuery(new TradeOprateQuery { MerNo = Mer1, ReqDate = payout.SrcReqDate, ReqJournalNo = payout.SrcReqId });
        var detail = await finance.TradeDetailsQuery(new TradeDetailsQuery { MerNo = Mer1, TransDate = "20261201", QueryItem = "merOrderNo", QueryValue = "ORD20261201001" });
        var after = await finance.TradeMerchantAmtQuery(new TradeMerchantAmtQuery { MerNo = Mer1 });

        // The payable amount before is checked as a fixed value; the 148100 checked below is
        // 149100 less the 1000 paid out here.
        Assert.Equal(("示例餐饮店", "149100"), (before.MerName, before.CanPayAmt));
        Assert.Equal(("1", 1000m, "2"), (operation.Status, operation.OrderSetJSON.Single().OrderAmt, operation.OrderSetJSON.Single().Status));
        Assert.Equal((100000m, 1000m, 98400m), (detail.TxnAmt, detail.PaidAmt, detail.CanPayAmt));
        Assert.Equal(("148100", "20000"), (after.CanPayAmt, after.T0Amt));
    }

    [Fact]
    public async Task SplitPayoutsAndTransfers_StayWithinWhatIsAvailable()
    {
        async Task<long> CanPay() => long.Parse((await finance.TradeMerchantQuery(new TradeMerchantQuery { MerNo = Mer2 })).CanPayAmt);
        // before is read after whatever earlier tests did, so the checks below use only
        // differences from it.
        var before = await CanPay();
        // Four calls against merchant 2: 1000 and 2000 paid out, 500 and 300 split off, 3800 in
        // all.
        var results = new[]
        {
            (await finance.PaymentByTransFlow(new PaymentByTransFlow { MerNo = Mer2, MerOrderNo = "ORD20261203001", PayAmt = "1000" })).IsSuccess,
            (await finance.SeparatByTransFlow(new SeparatByTransFlow { MerNo = Mer2, MerOrderNo = "ORD20261203001", PayAmt = "500", CardNo = "6222" })).IsSuccess,
            (await finance.PaymentByTransAmount(new PaymentByTransAmount { MerNo = Mer2, PayAmt = "2000" })).IsSuccess,
            (await finance.SeparatByTransAmount(new SeparatByTransAmount { MerNo = Mer2, PayAmt = "300", CardNo = "6222" })).IsSuccess,
        };
        var detail = await finance.TradeDetailsQuery(new TradeDetailsQuery { MerNo = Mer2, QueryItem = "merOrderNo", QueryValue = "ORD20261203001" });
        // Asks for one more than is left after the 3800 above; with before at 10000, that is 6201
        // against 6200 left.
        var tooMuch = await finance.PaymentByTransAmount(new PaymentByTransAmount { MerNo = Mer2, PayAmt = (before - 3800 + 1).ToString() });
        var tooMuchOnTrade = await finance.SeparatByTransFlow(new SeparatByTransFlow { MerNo = Mer2, MerOrderNo = "ORD20261203001", PayAmt = (before - 3800 + 1).ToString(), CardNo = "6222" });

        Assert.All(results, Assert.True);
        // The test expects the by-amount calls to count against this trade too: PaidAmt 3000 =
        // 1000 + 2000 and AllottedAmt 800 = 500 + 300.
        Assert.Equal((3000m, 800m), (detail.PaidAmt, detail.AllottedAmt));
        // This is read after the two refused calls, so it also checks that they took nothing from
        // what is left.
        Assert.Equal(before - 3800, await CanPay());
        Assert.False(tooMuch.IsSuccess || tooMuchOnTrade.IsSuccess);
    }

    [Fact]
    public async Task Payouts_MoveTheBalanceAndAreFound()
    {
        // Balance of account type 1 before the payout; it must drop by exactly the 5000 paid.
        var before = await Balance(Mer1, "1");
        var payout = new PaymentOnSingleTrans { MerNo = Mer1, AcctType = "1", PayAmt = 5000, AcctName = "张三", AcctNo = "6222000000000001", BankNo = "102100000030", BankName = "工商银行" };
        var paid = await finance.PaymentOnSingleTrans(payout);
        var found = await finance.PaymentOnOrderQuery(new PaymentOnOrderQuery { MerNo = Mer1, OrderType = "0", TransDate = payout.SrcReqDate, ReqJournalNo = payout.SrcReqId });
        var day = await finance.PaymentOnOrderBatchQuery(new PaymentOnOrderBatchQuery { MerNo = Mer1, OrderType = "0", TransDate = payout.SrcReqDate, PageIdx = "1" });
        // PayAmt is the balance from before the 5000 payout, so it asks for 5000 more than is left
        // and must be refused.
        var tooMuch = await finance.PaymentOnSingleTrans(new PaymentOnSingleTrans { MerNo = Mer1, AcctType = "1", PayAmt = before, AcctName = "张三", AcctNo = "1" });

        Assert.True(paid.IsSuccess);
        Assert.Equal(before - 5000, await Balance(Mer1, "1"));
        Assert.Equal((5000L, "6222000000000001"), (found.OrderAmt, found.AcctNo));
        Assert.Contains(payout.SrcReqId, day.OrdersList.Select(o => o.ReqJournalNo));
        Assert.False(tooMuch.IsSuccess);
    }

    [Fact]
    public async Task ReserveTransfer_MovesMoneyAndIsFoundDone()
    {
        var (src, target) = (await Balance(Mer1, "0"), await Balance(Mer2, "0"));
        // A check of 1000 against merchant 1's account type 0; the test expects it to answer the
        // balance read just before, unchanged by the check itself.
        var check = await finance.TransferVerification(new TransferVerification { MerNo = Mer1, AcctType = "0", PayAmt = "1000", TransDate = DateTime.Today.ToString("yyyyMMdd") });
        var transfer = new TransferSubsidy { SrcMerNo = Mer1, TargetMerNo = Mer2, BussType = "1", PayAmt = "1000" };
        var sent = await finance.TransferSubsidy(transfer);
        var found = await finance.TransferSubsidyQuery(new TransferSubsidyQuery { SrcMerNo = Mer1, ReqDate = transfer.SrcReqDate, ReqJournalNo = transfer.SrcReqId });

        Assert.Equal((true, src), (check.IsSuccess, check.BalAmt));
        Assert.True(sent.IsSuccess);
        // The 1000 leaves merchant 1 and arrives at merchant 2 in full.
        Assert.Equal((src - 1000, target + 1000), (await Balance(Mer1, "0"), await Balance(Mer2, "0")));
        Assert.Equal(("1", "2", "1000"), (found.Status, found.OrderList.Single().Status, found.OrderList.Single().OrderAmt));
    }

    [Fact]
    public async Task AutoTransferSubsidy_IsMadeOnceThenReadsDone()
    {
        var auto = Auto(Mer1, Mer2, 100, TransferSubsidyType.退款);
        auto.ReqDate = DateTime.Today.AddDays(-1);
        var before = await Balance(Mer2, "0");
        var first = await finance.AutoTransferSubsidy(auto);
        // The same object again, with the same OrderNo: the test expects the transfer not to be
        // made twice but the first one's status to be read back.
        var again = await finance.AutoTransferSubsidy(auto);
        var (result, query) = await finance.AutoQueryTransferSubsidy(auto);

        Assert.Equal((TransferSubsidyStatus.执行成功, TransferSubsidyStatus.执行成功), (first!.Status, again!.Status));
        // The rise is 100, not 200, so the repeat moved no money.
        Assert.Equal(before + 100, await Balance(Mer2, "0"));
        // The 退款 type set on the request is expected back as BussType 2 in the query.
        Assert.Equal((TransferSubsidyStatus.执行成功, "2"), (result!.Status, query!.OrderList.Single().BussType));
    }

    [Fact]
    public async Task AutoTransferSubsidy_ReadsFailedOrUnknownFromThePlatformsCodes()
    {
        // The amount is far beyond what the test expects merchant 2 to hold, so the transfer
        // fails; sending the same object again must also read failed rather than succeed.
        var tooMuch = Auto(Mer2, Mer1, 100_000_000);
        var failed = await finance.AutoTransferSubsidy(tooMuch);
        var failedAgain = await finance.AutoTransferSubsidy(tooMuch);
        // A fresh OrderNo that was never sent: the query finds nothing, and the result reads
        // unknown, with the platform's code checked as given.
        var (missing, missingQuery) = await finance.AutoQueryTransferSubsidy(Auto(Mer1, Mer2, 100));
        // A client whose private key file is the platform's pfx instead of its own, so its
        // requests are expected to be refused.
        var wrongCert = platform.Get<IUnionFinance>(o => o.BusinessPrivateKeyFile = Path.Combine(platform.Certs, "platform.pfx"));
        var (refused, refusedQuery) = await wrongCert.AutoQueryTransferSubsidy(Auto(Mer1, Mer2, 100));

        Assert.Equal((TransferSubsidyStatus.执行失败, TransferSubsidyStatus.执行失败), (failed!.Status, failedAgain!.Status));
        Assert.Equal((TransferSubsidyStatus.未知状态, "FAN00012"), (missing!.Status, missingQuery!.RespCode));
        // The test expects a refused query to read as unknown, not as failed.
        Assert.Equal(TransferSubsidyStatus.未知状态, refused!.Status);
        Assert.False(refusedQuery!.IsSuccess);
    }

    [Fact]
    public async Task PlatformReply_PassesVerifySignUntilItsTextIsChanged()
    {
        var union = (UnionFinance)finance;
        var reply = await finance.TradeMerchantQuery(new TradeMerchantQuery { MerNo = Mer1 });
        // Rebuilds the reply's fields from its JSON form, leaving out signature and IsSuccess, so
        // that GetParamsString can lay them out again for VerifySign.
        var fields = JObject.FromObject(reply).Properties().Where(p => p.Name is not ("signature" or "IsSuccess"))
            .ToDictionary(p => p.Name, p => p.Value.ToString());
        var publicKey = Path.Combine(platform.Certs, "platform.cer");

        Assert.True(union.VerifySign(union.GetParamsString(fields), reply.Signature, publicKey, "UTF-8"));
        // Appending one 0 to the amount text must make the same signature fail.
        fields["canPayAmt"] += "0";
        Assert.False(union.VerifySign(union.GetParamsString(fields), reply.Signature, publicKey, "UTF-8"));
        // A client given the merchant's certificate as the platform's public key.
        // Assert.ThrowsAsync passes only for exactly CryptographicException, not a subtype, so the
        // client is expected to throw that exception rather than return the reply.
        var wrongKey = platform.Get<IUnionFinance>(o => o.BusinessPublicKeyFile = Path.Combine(platform.Certs, "merchant.cer"));
        await Assert.ThrowsAsync<System.Security.Cryptography.CryptographicException>(() => wrongKey.TradeMerchantQuery(new TradeMerchantQuery { MerNo = Mer1 }));
    }
}
