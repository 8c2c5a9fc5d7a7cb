using System.Threading.Tasks;
using QuasaRio.UnionPayment.Finance.Request;
using QuasaRio.UnionPayment.Finance.Response;

namespace QuasaRio.UnionPayment.Finance;

/// <summary>
/// The finance interface. Each method sends one request type and returns its result type. The
/// automatic methods take an AutoTransferSubsidy rather than a raw request.
/// </summary>
public interface IUnionFinance
{
    #region 交易查询

    /// <summary>
    /// 通联交易明细查询
    /// </summary>
    Task<TradeDetailsQueryResult> TradeDetailsQuery(TradeDetailsQuery query);

    /// <summary>
    /// 轧差交易明细查询
    /// </summary>
    Task<TradeOprateQueryResult> TradeOprateQuery(TradeOprateQuery query);

    /// <summary>
    /// 交易查询-交易订单号查看结算金额
    /// </summary>
    Task<TradeMerchantQueryResult> TradeMerchantQuery(TradeMerchantQuery query);

    /// <summary>
    /// 商户信息查询 - 查询账户余额
    /// </summary>
    Task<TradeMerchantAmtQueryResult> TradeMerchantAmtQuery(TradeMerchantAmtQuery query);

    #endregion

    #region 通联代付服务

    /// <summary>
    /// 交易分账代付
    /// <para>按交易流水号分账</para>
    /// </summary>
    Task<PaymentByTransFlowResult> PaymentByTransFlow(PaymentByTransFlow query);

    /// <summary>
    /// 交易分账代付
    /// <para>按交易金额分账</para>
    /// </summary>
    Task<PaymentByTransAmountResult> PaymentByTransAmount(PaymentByTransAmount query);

    /// <summary>
    /// 交易分账划款
    /// <para>按交易流水号分账</para>
    /// </summary>
    Task<SeparatByTransFlowResult> SeparatByTransFlow(SeparatByTransFlow query);

    /// <summary>
    /// 交易分账划款
    /// <para>按交易金额分账</para>
    /// </summary>
    Task<SeparatByTransAmountResult> SeparatByTransAmount(SeparatByTransAmount query);

    #endregion

    #region 代付服务

    /// <summary>
    /// 发起代付指令
    /// </summary>
    Task<PaymentOnSingleTransResult> PaymentOnSingleTrans(PaymentOnSingleTrans query);

    /// <summary>
    /// 单笔代付查询
    /// </summary>
    Task<PaymentOnOrderQueryResult> PaymentOnOrderQuery(PaymentOnOrderQuery query);

    /// <summary>
    /// 商户账户资金查询
    /// </summary>
    Task<PaymentOnMerchantAmtQueryResult> PaymentOnMerchantAmtQuery(PaymentOnMerchantAmtQuery query);

    /// <summary>
    /// 批量代付查询
    /// </summary>
    Task<PaymentOnOrderBatchQueryResult> PaymentOnOrderBatchQuery(PaymentOnOrderBatchQuery query);

    #endregion

    #region 备付金划款

    /// <summary>
    /// 备付金转账查询
    /// </summary>
    Task<TransferVerificationResult> TransferVerification(TransferVerification query);

    /// <summary>
    /// 备付金转账
    /// </summary>
    Task<TransferSubsidyResult> TransferSubsidy(TransferSubsidy query);

    /// <summary>
    /// 两方收单,备付金转账结果查询
    /// </summary>
    Task<TransferSubsidyQueryResult> TransferSubsidyQuery(TransferSubsidyQuery query);

    #endregion

    #region 自动执行

    /// <summary>
    /// 自动备付金转账
    /// </summary>
    public Task<AutoTransferSubsidyResult?> AutoTransferSubsidy(AutoTransferSubsidy autoTransferSubsidy);

    /// <summary>
    /// 自动查询备付金转账
    /// </summary>
    public Task<(AutoTransferSubsidyResult? resultRet, TransferSubsidyQueryResult? queryRet)>
        AutoQueryTransferSubsidy(AutoTransferSubsidy autoTransferSubsidy);

    #endregion
}

#region 备付金划款

/// <summary>
/// Chooses whether an automatic transfer is for a sale or a refund.
/// </summary>
public enum TransferSubsidyType
{
    /// <summary>
    /// Sale transfer.
    /// </summary>
    交易,
    /// <summary>
    /// Refund transfer; OrderNo and SrcOrderNo name the refund and the original sale.
    /// </summary>
    退款,
}

/// <summary>
/// Outcome codes for automatic transfers. 300 means the result could not be determined, so neither
/// success nor failure should be assumed.
/// </summary>
public enum TransferSubsidyStatus
{
    /// <summary>
    /// 处理成功
    /// </summary>
    执行成功 = 200,

    /// <summary>
    /// 处理中
    /// </summary>
    执行中 = 201,

    /// <summary>
    /// 处理失败
    /// </summary>
    执行失败 = 202,

    /// <summary>
    /// 未知
    /// </summary>
    未知状态 = 300,
}

#endregion
