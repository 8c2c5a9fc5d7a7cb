using System;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// Input for the automatic transfer methods, not sent as is. Amount is an int in the smallest
/// currency unit, so 1234 means 12.34.
/// </summary>
public class AutoTransferSubsidy
{
    /// <summary>
    /// 自动退款类型
    /// </summary>
    public TransferSubsidyType TransferSubsidyType { get; set; }

    /// <summary>
    /// 出款方
    /// </summary>
    public string SrcMerNo { get; set; } = string.Empty;

    /// <summary>
    /// 目标商户号
    /// </summary>
    public string TargetMerNo { get; set; } = string.Empty;

    /// <summary>
    /// 转账金额(单位：分)
    /// </summary>
    public int Amount { get; set; }

    /// <summary>
    /// 请求方日期
    /// </summary>
    public DateTime ReqDate { get; set; }

    /// <summary>
    /// 备注
    /// </summary>
    public string Remark { get; set; } = string.Empty;

    /// <summary>
    /// 退款订单号
    /// </summary>
    public string OrderNo { get; set; } = string.Empty;

    /// <summary>
    /// 原交易订单号
    /// </summary>
    public string SrcOrderNo { get; set; } = string.Empty;
}
