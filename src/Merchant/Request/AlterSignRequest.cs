using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 变更确认请求
    /// </summary>
    public class AlterSignRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "alter_sign";
        /// <summary>
        /// 接入机构注册号
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string UmsRegId { get; set; } = null!;
    }
}
