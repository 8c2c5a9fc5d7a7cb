using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 开户支行查询请求
    /// </summary>
    public class BranchBankRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "branch_bank_list";
        /// <summary>
        /// 地区编码
        /// </summary>
        [JsonProperty("areaCode")]
        public string AreaCode { get; set; } = null!;
        /// <summary>
        /// 支行名称关键字
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; } = null!;
    }
}
