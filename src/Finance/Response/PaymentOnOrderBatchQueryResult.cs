using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response
{
    /// <summary>
    /// 商户批量代付订单明细查询返回
    /// </summary>
    public class PaymentOnOrderBatchQueryResult : BaseResponse
    {
        /// <summary>
        /// 填写请求页码
        /// </summary>
        [JsonProperty("pageIdx")]
        public string PageIdx { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        [JsonProperty("totalPage")]
        public string TotalPage { get; set; }

        /// <summary>
        /// 每页显示记录数
        /// </summary>
        [JsonProperty("pageSize")]
        public string PageSize { get; set; }

        /// <summary>
        /// 商户编号
        /// </summary>
        [JsonProperty("merNo")]
        public string MerNo { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        [JsonProperty("orderType")]
        public string OrderType { get; set; }

        /// <summary>
        /// 订单列表
        /// </summary>
        [JsonProperty("ordersList")]
        public List<OrderDetail> OrdersList { get; set; }
    }

    /// <summary>
    /// 代付订单明细
    /// </summary>
    public class OrderDetail
    {
        /// <summary>
        /// 商户原订单号
        /// </summary>
        [JsonProperty("reqJournalNo")]
        public string ReqJournalNo { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [JsonProperty("orderStatus")]
        public string OrderStatus { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        [JsonProperty("errMsg")]
        public string ErrMsg { get; set; }

        /// <summary>
        /// 订单金额
        /// </summary>
        [JsonProperty("orderAmt")]
        public long OrderAmt { get; set; }

        /// <summary>
        /// 手续费
        /// </summary>
        [JsonProperty("fee")]
        public long? Fee { get; set; }

        /// <summary>
        /// 在途金额
        /// </summary>
        [JsonProperty("handlingAmt")]
        public long? HandlingAmt { get; set; }

        /// <summary>
        /// 未核销金额
        /// </summary>
        [JsonProperty("uncheckedAmt")]
        public long? UncheckedAmt { get; set; }

        /// <summary>
        /// 成功金额
        /// </summary>
        [JsonProperty("checkedAmt")]
        public long? CheckedAmt { get; set; }

        /// <summary>
        /// 失败金额
        /// </summary>
        [JsonProperty("failAmt")]
        public long? FailAmt { get; set; }

        /// <summary>
        /// 已退回金额
        /// </summary>
        [JsonProperty("returnAmt")]
        public long? ReturnAmt { get; set; }

        /// <summary>
        /// 账户姓名
        /// </summary>
        [JsonProperty("acctName")]
        public string AcctName { get; set; }

        /// <summary>
        /// 账户号码
        /// </summary>
        [JsonProperty("acctNo")]
        public string AcctNo { get; set; }

        /// <summary>
        /// 银行代码
        /// </summary>
        [JsonProperty("bankNo")]
        public string BankNo { get; set; }

        /// <summary>
        /// 银行名称
        /// </summary>
        [JsonProperty("bankName")]
        public string BankName { get; set; }

        /// <summary>
        /// 付方姓名
        /// </summary>
        [JsonProperty("payerName")]
        public string PayerName { get; set; }

        /// <summary>
        /// 付方账号
        /// </summary>
        [JsonProperty("payerAcctNo")]
        public string PayerAcctNo { get; set; }

        /// <summary>
        /// 借贷标志
        /// </summary>
        [JsonProperty("dcFlag")]
        public string DcFlag { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("resume")]
        public string Resume { get; set; }

        /// <summary>
        /// 备用1
        /// </summary>
        [JsonProperty("reserve1")]
        public string Reserve1 { get; set; }

        /// <summary>
        /// 备用2
        /// </summary>
        [JsonProperty("reserve2")]
        public string Reserve2 { get; set; }
    }
}
