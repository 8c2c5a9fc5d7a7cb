using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response
{
    /// <summary>
    /// 按交易金额发起线下商户出款返回
    /// </summary>
    public class PaymentByTransAmountResult : BaseResponse
    {
    }
}
