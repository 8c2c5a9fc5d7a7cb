using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Merchant.Request
{
    /// <summary>
    /// 进件协议签约请求
    /// </summary>
    public class AgreementSignRequest : BaseRequest
    {
        /// <summary>
        /// 服务名称
        /// </summary>
        public override string Service => "agreement_sign";
        /// <summary>
        /// 接入机构注册号
        /// </summary>
        [JsonProperty("ums_reg_id")]
        public string UmsRegId { get; set; } = null!;
    }
}
