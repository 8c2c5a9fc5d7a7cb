using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 变更查询请求
    /// </summary>
    public class AlterQryRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "alter_qry";
        /// <summary>
        /// 接入机构注册号
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string UmsRegId { get; set; } = null!;
    }
}
