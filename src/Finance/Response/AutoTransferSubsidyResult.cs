/*
 * Holds what the automatic transfer subsidy flow returns to its caller: a status, a message text
 * and an optional execution time.
 */
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Response
{
    /// <summary>
    /// 转账补贴返回结果
    /// </summary>
    public class AutoTransferSubsidyResult
    {
        public TransferSubsidyStatus Status { get; set; }
        public string Result { get; set; } = string.Empty;
        public DateTime? ExecuteTime { get; set; }
    }
}
