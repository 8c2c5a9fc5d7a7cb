/*
 * Adds no fields; the transfer reply carries only BaseResponse's members.
 */
namespace QuasaRio.UnionPayment.Finance.Response;

public class TransferSubsidyResult : BaseResponse
{
}
