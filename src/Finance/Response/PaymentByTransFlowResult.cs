using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response
{
    /// <summary>
    /// 按交易流水发起线下商户出款返回
    /// </summary>
    public class PaymentByTransFlowResult : BaseResponse
    {
    }
}
