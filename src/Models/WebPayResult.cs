namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 支付页面下单返回参数
    /// </summary>
    public class WebPayResult : BaseResult
    {
        /// <summary>
        /// 已签名的支付页面链接
        /// </summary>
        public string RequestWebUrl { get; set; } = null!;
    }
}
