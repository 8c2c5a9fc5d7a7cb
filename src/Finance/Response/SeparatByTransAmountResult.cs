/*
 * Adds no fields; callers get only what BaseResponse carries.
 */
namespace QuasaRio.UnionPayment.Finance.Response;

public class SeparatByTransAmountResult : BaseResponse
{
}
