using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 受益人及股东名单查询请求
    /// </summary>
    public class BfnNameListQryRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "bfn_name_list_qry";
        /// <summary>
        /// 接入机构注册号
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string UmsRegId { get; set; } = null!;
    }
}
