using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Response
{
    /// <summary>
    /// 查询支行信息
    /// </summary>
    public class BranchBankResponse : BaseResponse
    {
        /// <summary>
        /// 接入机构对接登记号
        /// </summary>
        [JsonProperty("accesser_reg_id")]
        public string AccesserRegId { get; set; }
        /// <summary>
        /// 支行列表
        /// </summary>
        [JsonProperty("branchBankList")]
        public List<BranchBank> BranchBankList { get; set; }
    }

    /// <summary>
    /// 支行信息
    /// </summary>
    public class BranchBank
    {
        /// <summary>
        /// 代码
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }
        /// <summary>
        /// 银行支行名称
        /// </summary>
        [JsonProperty("bankBranchName")]
        public string BankBranchName { get; set; }
    }
}
