using System.Threading.Tasks;
using QuasaRio.UnionPayment.Models;

namespace QuasaRio.UnionPayment.Payment
{
    /// <summary>
    /// 银联支付接口
    /// </summary>
    public interface IUnionPayment
    {
        /// <summary>
        /// 网关下单
        /// </summary>
        /// <returns>成功返回500000则代表成功，返回400030,400031等错误码则是请求失败。其他的是系统错误</returns>
        Task<WebPayResult> PlaceOrder(WebPayRequest webPayRequest);

        /// <summary>
        /// 微信JS下单
        /// </summary>
        Task<WeChatUnifiedResult> PlaceOrder(WeChatUnifiedRequest weChatUnifiedRequest);


        /// <summary>
        /// 微信小程序下单
        /// </summary>
        Task<WeChatMiniResult> PlaceOrder(WeChatMiniRequest weChatMiniRequest);

        /// <summary>
        /// 微信H5下单
        /// </summary>
        Task<WebPayResult> PlaceOrder(WeChatH5Request request);

        /// <summary>
        /// 支付宝APP下单
        /// </summary>
        Task<AliPayOrderResult> PlaceOrder(AliPayOrderRequest request);

        /// <summary>
        /// 支付宝小程序下单
        /// </summary>
        Task<AliPayMiniOrderResult> PlaceOrder(AliPayMiniOrderRequest request);

        /// <summary>
        /// 支付宝H5下单
        /// </summary>
        Task<WebPayResult> PlaceOrder(AliPayH5OrderRequest request);

        /// <summary>
        /// 银联快捷下单
        /// </summary>
        Task<AcpPayResult> PlaceOrder(AcpPayRequest request);

        /// <summary>
        /// 关闭订单
        /// </summary>
        Task<CloseOrderResult> CloseOrder(CloseOrderRequest request);

        /// <summary>
        /// 订单查询
        /// </summary>
        Task<QueryOrderResult> QueryOrder(QueryOrderRequest queryOrderRequest);

        /// <summary>
        /// 退款申请
        /// </summary>
        Task<RefundOrderResult> RefundOrder(RefundOrderRequest refundOrderRequest);

        /// <summary>
        /// 退款查询
        /// </summary>
        Task<QueryRefundOrderResult> QueryRefundOrder(QueryRefundOrderRequest queryRefundOrderRequest);
        
        /// <summary>
        /// 订单取消
        /// </summary>
        Task<WebPaySecureCancelResult> WebPaySecureCancel(WebPaySecureCancel request);

        /// <summary>
        ///  订单完成
        /// </summary>
        Task<WebPaySecureCompleteResult> WebPaySecureComplete(WebPaySecureComplete request);

        /// <summary>
        ///  会员id查询
        /// </summary>
        Task<QueryACPUserIdResult> QueryACPUserId(QueryACPUserIdRequest request);
    }
}
