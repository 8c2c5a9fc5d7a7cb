using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 银联JS下单返回参数
    /// </summary>
    public class AcpPayResult : BaseResult
    {
        /// <summary>
        /// 错误代码
        /// </summary>
        [JsonProperty("errCode")]
        public string? ErrCode { get; set; }
        /// <summary>
        /// 错误原因
        /// </summary>
        [JsonProperty("errMsg")]
        public string? ErrMsg { get; set; }
        /// <summary>
        /// 订单响应时间
        /// </summary>
        [JsonProperty("responseTimestamp")]
        public string? ResponseTimestamp { get; set; }
        /// <summary>
        /// 机构商户号
        /// </summary>
        [JsonProperty("mid")]
        public string? Mid { get; set; }
        /// <summary>
        /// 机构终端号
        /// </summary>
        [JsonProperty("tid")]
        public string? Tid { get; set; }
        /// <summary>
        /// 消息ID
        /// </summary>
        [JsonProperty("msgId")]
        public string? MsgId { get; set; }
        /// <summary>
        /// 请求方保留域，透传字段
        /// </summary>
        [JsonProperty("srcReserve")]
        public string? SrcReserve { get; set; }
        /// <summary>
        /// 商户名称
        /// </summary>
        [JsonProperty("merName")]
        public string? MerName { get; set; }
        /// <summary>
        /// 商户订单号
        /// </summary>
        [JsonProperty("merOrderId")]
        public string? MerOrderId { get; set; }
        /// <summary>
        /// 银联交易流水号
        /// </summary>
        [JsonProperty("seqId")]
        public string? SeqId { get; set; }
        /// <summary>
        /// 中台支付单号
        /// </summary>
        [JsonProperty("settleRefId")]
        public string? SettleRefId { get; set; }
        /// <summary>
        /// 订单状态 TRADE_CLOSED：订单关闭；TRADE_SUCCESS：支付成功； TRADE_FAILED：支付失败； PAYING_CANCEL: 支付中撤销； REFUND: 退款完成； REFUNDING: 退款中； PAYING：支付中； REFUND_FAIL：退款异常； “todo”：订单待支付
        /// </summary>
        [JsonProperty("status")]
        public string? Status { get; set; }
        /// <summary>
        /// 订单金额，单位为分
        /// </summary>
        [JsonProperty("totalAmount")]
        public string? TotalAmount { get; set; }
        /// <summary>
        /// 交易目标订单号,订单撤销时返回
        /// </summary>
        [JsonProperty("targetOrderId")]
        public string? TargetOrderId { get; set; }
        /// <summary>
        /// 交易目标系统,订单撤销时返回
        /// </summary>
        [JsonProperty("targetSys")]
        public string? TargetSys { get; set; }
        /// <summary>
        /// 交易目标系统返回码,订单撤销时返回 返回SUCCESS：成功 返回PROCESS：处理中 返回FAIL：失败
        /// </summary>
        [JsonProperty("targetStatus")]
        public string? TargetStatus { get; set; }
        /// <summary>
        /// 调起银联js支付请求参数
        /// </summary>
        [JsonProperty("jsPayRequest")]
        public object? JsPayRequest { get; set; }
        /// <summary>
        /// 银联支付URL,银联上送
        /// </summary>
        [JsonProperty("redirectUrl")]
        public string? RedirectUrl { get; set; }
        /// <summary>
        /// 交易目标机构商户号,订单撤销时返回
        /// </summary>
        [JsonProperty("targetMid")]
        public string? TargetMid { get; set; }
    }

}
