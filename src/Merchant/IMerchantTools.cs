using System.Threading.Tasks;
using QuasaRio.UnionPayment.Merchant.Request;
using QuasaRio.UnionPayment.Merchant.Response;

namespace QuasaRio.UnionPayment.Merchant
{
    /// <summary>
    /// 商户工具
    /// </summary>
    public interface IMerchantTools
    {
        /// <summary>
        /// 进件接口
        /// </summary>
        /// <param name="registerMerchant">请求包</param>
        Task<ComplexUploadResponse> RegisterMerchant(ComplexUploadRequest registerMerchant);

        /// <summary>
        /// 进件确认
        /// </summary>
        /// <param name="registerMerchantConfirm">请求包</param>
        string RegisterMerchantConfirm(AgreementSignRequest registerMerchantConfirm);

        /// <summary>
        /// 进件查询
        /// </summary>
        /// <param name="registerMerchant">请求包</param>
        Task<ApplyQryResponse> QueryMerchant(ApplyQryRequest registerMerchant);

        /// <summary>
        /// 企业帐户验证接口
        /// </summary>
        /// <param name="request">请求包</param>
        Task<RequestAccountVerifyResponse>  RequestAccountVerify(RequestAccountVerifyRequest request);

        /// <summary>
        /// 企业帐户验证接口(含帐号)
        /// </summary>
        /// <param name="request">请求包</param>
        Task<CompanyAccountVerifyResponse> CompanyAccountVerify(CompanyAccountVerifyRequest request);

        /// <summary>
        /// 行内对公帐户余额查询
        /// </summary>
        /// <param name="request">请求包</param>
        Task<NmrsQryEntpAccountDetailResponse> QueryCompanyAccount(NmrsQryEntpAccountDetailRequest request);

        /// <summary>
        /// 修改接口
        /// </summary>
        /// <param name="merchant">请求包</param>
        Task<ComplexAlterAcctinfoResponse> AlterMerchant(ComplexAlterAcctinfoRequest merchant);

        /// <summary>
        /// 修改确认接口-自动模式
        /// </summary>
        /// <param name="request">请求包</param>
        Task<AlterSignResponse> AlterMerchantConfirmAutoMode(AlterSignRequest request);

        /// <summary>
        /// 修改确认接口
        /// </summary>
        /// <param name="request">请求包</param>
        string AlterMerchantConfirm(AlterSignRequest request);

        /// <summary>
        /// 修改查询接口
        /// </summary>
        /// <param name="query">请求包</param>
        Task<AlterQryResponse> QueryAlterMerchant(AlterQryRequest query);

        /// <summary>
        /// 行内修改证件类型接口
        /// </summary>
        /// <param name="request">请求包</param>
        Task<NmrsCertChangeResponse> ChangeNmrsCert(NmrsCertChangeRequest request);

        /// <summary>
        /// 行内修改商家证件类型接口
        /// </summary>
        /// <param name="request">请求包</param>
        Task<NmrsMchntCertChangeResponse> ChangeNmrsMchntCert(NmrsMchntCertChangeRequest request);

        /// <summary>
        /// 行内修改法人证件类型接口
        /// </summary>
        /// <param name="request">请求包</param>
        Task<NmrsLegalmanCertChangeResponse> ChangeNmrsLegalmanCert(NmrsLegalmanCertChangeRequest request);

        /// <summary>
        /// 行内修改证件类型签约
        /// </summary>
        /// <param name="request">请求包</param>
        Task<NmrsCertChangeSignResponse> ChangeNmrsCertSign(NmrsCertChangeSignRequest request);

        /// <summary>
        /// 企业账户小额汇款认证-打款
        /// </summary>
        /// <param name="request">请求包</param>
        Task<AcctchangeSendAmtResponse> AcctChangeSend(AcctchangeSendAmtRequest request);

        /// <summary>
        /// 企业账户小额汇款认证—确认
        /// </summary>
        /// <param name="request">请求包</param>
        Task<AcctchangeVerifyAmtResponse> AcctChangeVerify(AcctchangeVerifyAmtRequest request);

        /// <summary>
        /// 图片上传接口
        /// </summary>
        /// <param name="request">请求包</param>
        Task<PicUploadResponse> UploadPic(PicUploadRequest request);

        /// <summary>
        /// 开户行查询接口
        /// </summary>
        /// <param name="query">请求包</param>
        Task<BranchBankResponse> QueryBranchBank(BranchBankRequest query);

        /// <summary>
        /// 开户行查询接口
        /// </summary>
        /// <param name="query">请求包</param>
        Task<BfnNameListQryResponse> QueryBfnNameList(BfnNameListQryRequest query);

        /// <summary>
        /// 省市区查询接口
        /// </summary>
        /// <param name="query">请求包</param>
        string QueryAreaData(DataDownloadRequest query);
    }
}
