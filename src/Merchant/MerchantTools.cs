/*
 * Builds, signs, encrypts and sends merchant onboarding requests, or turns them into a link URL
 * instead. Each public operation passes its request either to MerchantRequestSend or to
 * GetLinkUrl. MerchantRequestSend posts the request as a multipart form and deserializes the JSON
 * reply into the matching response type. GetLinkUrl packs the same three fields into a query
 * string. Both stamp the request with the configured accesser id, the SHA-256 sign type and the
 * current local time, then serialize it to JSON once and derive a hex SHA-256 digest and a hex
 * Triple-DES ciphertext from that one string.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using QuasaRio.UnionPayment.Merchant.Request;
using QuasaRio.UnionPayment.Merchant.Response;

namespace QuasaRio.UnionPayment.Merchant
{
    /// <summary>
    /// 银联线下商户注册服务
    /// </summary>
    public class MerchantTools : IMerchantTools
    {
        private readonly ILogger<MerchantTools> logger;
        private readonly IHttpClientFactory httpClientFactory;
        /// <summary>
        /// Read from IOptions once in the constructor, so every call uses the AccesserId,
        /// AccesserKey and MerchantRegUrl present at construction.
        /// </summary>
        private readonly UnionOptions options;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpClientFactory"></param>
        /// <param name="options"></param>
        public MerchantTools(ILogger<MerchantTools> logger, IHttpClientFactory httpClientFactory, IOptions<UnionOptions> options)
        {
            this.httpClientFactory = httpClientFactory;
            this.logger = logger;
            this.options = options.Value;

        }

        /// <inheritdoc/>
        public async Task<ComplexUploadResponse> RegisterMerchant(ComplexUploadRequest registerMerchant)
        {
            //判断结算账户信息是否为空
            if (registerMerchant.BnfList != null && registerMerchant.BnfList.Count == 0)
            {
                // An empty settlement list is set to null because MerchantRequestSend ignores
                // nulls when serializing, so the field is left out rather than sent as an empty
                // array. A null list stays null, and a non-empty list is sent as is.
                registerMerchant.BnfList = null;

            }

            var retObj = await MerchantRequestSend<ComplexUploadRequest, ComplexUploadResponse>(registerMerchant);
            return retObj;
        }

        /// <inheritdoc/>
        public string RegisterMerchantConfirm(AgreementSignRequest registerMerchantConfirm)
        {
            // Returns a URL rather than calling the server; the signed, encrypted request travels
            // in its query string.
            return GetLinkUrl(registerMerchantConfirm);
        }

        /// <inheritdoc/>
        public async Task<ApplyQryResponse> QueryMerchant(ApplyQryRequest registerMerchant)
        {
            var retObj = await MerchantRequestSend<ApplyQryRequest, ApplyQryResponse>(registerMerchant);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<RequestAccountVerifyResponse> RequestAccountVerify(RequestAccountVerifyRequest request)
        {
            var retObj = await MerchantRequestSend<RequestAccountVerifyRequest, RequestAccountVerifyResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<CompanyAccountVerifyResponse> CompanyAccountVerify(CompanyAccountVerifyRequest request)
        {
            var retObj = await MerchantRequestSend<CompanyAccountVerifyRequest, CompanyAccountVerifyResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<NmrsQryEntpAccountDetailResponse> QueryCompanyAccount(NmrsQryEntpAccountDetailRequest request)
        {
            var retObj = await MerchantRequestSend<NmrsQryEntpAccountDetailRequest, NmrsQryEntpAccountDetailResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<ComplexAlterAcctinfoResponse> AlterMerchant(ComplexAlterAcctinfoRequest merchant)
        {
            var retObj = await MerchantRequestSend<ComplexAlterAcctinfoRequest, ComplexAlterAcctinfoResponse>(merchant);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<AlterSignResponse> AlterMerchantConfirmAutoMode(AlterSignRequest request)
        {
            var retObj = await MerchantRequestSend<AlterSignRequest, AlterSignResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public string AlterMerchantConfirm(AlterSignRequest request)
        {
            // Takes the same request type as AlterMerchantConfirmAutoMode, but this method only
            // builds a link and posts nothing.
            return GetLinkUrl(request);
        }

        /// <inheritdoc/>
        public async Task<AlterQryResponse> QueryAlterMerchant(AlterQryRequest query)
        {
            var retObj = await MerchantRequestSend<AlterQryRequest, AlterQryResponse>(query);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<NmrsCertChangeResponse> ChangeNmrsCert(NmrsCertChangeRequest request)
        {
            var retObj = await MerchantRequestSend<NmrsCertChangeRequest, NmrsCertChangeResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<NmrsMchntCertChangeResponse> ChangeNmrsMchntCert(NmrsMchntCertChangeRequest request)
        {
            var retObj = await MerchantRequestSend<NmrsMchntCertChangeRequest, NmrsMchntCertChangeResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<NmrsLegalmanCertChangeResponse> ChangeNmrsLegalmanCert(NmrsLegalmanCertChangeRequest request)
        {
            var retObj = await MerchantRequestSend<NmrsLegalmanCertChangeRequest, NmrsLegalmanCertChangeResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<NmrsCertChangeSignResponse> ChangeNmrsCertSign(NmrsCertChangeSignRequest request)
        {
            var retObj = await MerchantRequestSend<NmrsCertChangeSignRequest, NmrsCertChangeSignResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<AcctchangeSendAmtResponse> AcctChangeSend(AcctchangeSendAmtRequest request)
        {
            var retObj = await MerchantRequestSend<AcctchangeSendAmtRequest, AcctchangeSendAmtResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<AcctchangeVerifyAmtResponse> AcctChangeVerify(AcctchangeVerifyAmtRequest request)
        {
            var retObj = await MerchantRequestSend<AcctchangeVerifyAmtRequest, AcctchangeVerifyAmtResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<PicUploadResponse> UploadPic(PicUploadRequest request)
        {
            var retObj = await MerchantRequestSend<PicUploadRequest, PicUploadResponse>(request);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<BranchBankResponse> QueryBranchBank(BranchBankRequest query)
        {
            var retObj = await MerchantRequestSend<BranchBankRequest, BranchBankResponse>(query);
            return retObj;
        }

        /// <inheritdoc/>
        public async Task<BfnNameListQryResponse> QueryBfnNameList(BfnNameListQryRequest query)
        {
            var retObj = await MerchantRequestSend<BfnNameListQryRequest, BfnNameListQryResponse>(query);
            return retObj;
        }

        /// <inheritdoc/>
        public string QueryAreaData(DataDownloadRequest query)
        {
            return GetLinkUrl(query);
        }

        /// <inheritdoc/>
        public string GetLinkUrl(BaseRequest baseRequest)
        {
            // Overwrites AccesserId, SignType and RequestDate on the caller's request object,
            // discarding any values the caller set. RequestDate is local time as 14 digits, from
            // year down to second.
            baseRequest.AccesserId = options.AccesserId;
            baseRequest.SignType = "SHA-256";
            baseRequest.RequestDate = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Unlike MerchantRequestSend, this keeps null properties as JSON nulls. The same
            // request can therefore yield different JSON, and a different digest, on the two
            // paths.
            string data = Newtonsoft.Json.JsonConvert.SerializeObject(baseRequest);

            // The digest and the ciphertext are both derived from this one string. Both are
            // lowercase hex, so neither needs URL escaping.
            var sign_data = ComputeSha256Hash(data);
            var json_data = Encrypt(data);
            var accesser_id = options.AccesserId;

            // accesser_id is inserted as configured, without URL encoding.
            return $"{options.MerchantRegUrl}?json_data={json_data}&sign_data={sign_data}&accesser_id={accesser_id}";
        }

        /// <summary>
        /// Shared by every posting operation. The BaseResponse constraint on TReturn lets the error
        /// path below produce a result of any response type.
        /// </summary>
        private async Task<TReturn> MerchantRequestSend<T, TReturn>(T p) where T : BaseRequest where TReturn : BaseResponse
        {
            p.AccesserId = options.AccesserId;
            p.SignType = "SHA-256";
            p.RequestDate = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Null properties are dropped, so optional fields left unset never appear in the JSON
            // that is hashed and encrypted.
            string data = Newtonsoft.Json.JsonConvert.SerializeObject(p, new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore });

            var sign_data = ComputeSha256Hash(data);
            // Encrypt throws ArgumentException when the key is not 24 UTF-8 bytes. This happens
            // before the try block, so it reaches the caller as an exception rather than as an
            // error response.
            var json_data = Encrypt(data);
            var accesser_id = options.AccesserId;

            // The request is logged as it goes on the wire, encrypted.
            logger.LogInformation($"银联线下商户注册 上送参数[{p.AccesserId}][{p.RequestSeq}]：[{json_data}]");

            using (var httpClient = httpClientFactory.CreateClient())
            {
                // When a request runs past 30 seconds, PostAsync throws, and the catch below turns
                // that into an error response.
                httpClient.Timeout = TimeSpan.FromSeconds(30);

                // 注册编码提供程序
                System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

                try
                {
                    // The three values go as separate form fields named json_data, sign_data and
                    // accesser_id, matching the query parameters that GetLinkUrl builds.
                    MultipartFormDataContent formData = new MultipartFormDataContent();
                    formData.Add(new StringContent(json_data), "json_data");
                    formData.Add(new StringContent(sign_data), "sign_data");
                    formData.Add(new StringContent(accesser_id), "accesser_id");
                    // The HTTP status is not inspected; whatever body comes back is logged and
                    // deserialized into TReturn.
                    var ret = await httpClient.PostAsync(options.MerchantRegUrl, formData);
                    var json = await ret.Content.ReadAsStringAsync();
                    logger.LogInformation($"银联线下商户注册 返回结果[{p.RequestSeq}]：{json}");
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<TReturn>(json);
                }
                catch (Exception ex)
                {
                    // Network errors, timeouts and a reply body that cannot be deserialized all
                    // end here. The message is placed in a BaseResponse and round-tripped through
                    // JSON so that a TReturn can be produced without a new() constraint. Its
                    // ResCode stays null, so IsSuccess is false.
                    BaseResponse baseResponse = new BaseResponse
                    {
                        ResMsg = $"[银联]请求结果异常{ex.Message}"
                    };
                    var json = Newtonsoft.Json.JsonConvert.SerializeObject(baseResponse);
                    logger.LogInformation($"银联线下商户注册 返回结果异常[{p.RequestSeq}]：{ex.Message}");
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<TReturn>(json);
                }

            }
        }
        #region utils
        /// <summary>
        /// Hashes the UTF-8 bytes of the JSON, and each of the 32 digest bytes becomes two
        /// lowercase hex characters, 64 in all.
        /// </summary>
        private string ComputeSha256Hash(string jsonData)
        {
            using (System.Security.Cryptography.SHA256 sha256Hash = System.Security.Cryptography.SHA256.Create())
            {
                // jsonData字符串转换为UTF8编码的字节数组形式
                byte[] bytes = sha256Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(jsonData));
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    // 执行 x2 转换为十六进制
                    builder.Append(bytes[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }

        private string Encrypt(string plainText)
        {
            // 接入机构密钥，字符均为 ASCII 码字符
            // 3DES密钥必须为24字节长
            string key = options.AccesserKey;

            // 确保密钥正确转换为字节数组
            byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(key);
            // The length is checked in bytes, not characters. A 24-character key containing one
            // non-ASCII character encodes to 25 or more bytes and is rejected.
            if (keyBytes.Length != 24)
            {
                throw new ArgumentException("Key must be 24 bytes long.");
            }

            using (System.Security.Cryptography.TripleDESCryptoServiceProvider tdes = new System.Security.Cryptography.TripleDESCryptoServiceProvider())
            {
                tdes.Key = keyBytes;
                // 设置工作模式为ECB
                tdes.Mode = System.Security.Cryptography.CipherMode.ECB;
                // 设置填充方式为PKCS7
                tdes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                using (System.Security.Cryptography.ICryptoTransform encryptor = tdes.CreateEncryptor())
                {
                    // 将明文字符串转换为UTF8编码的字节数组形式
                    byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
                    // PKCS7 pads up to whole 8-byte blocks and always adds at least one byte. For
                    // example, 20 bytes of JSON become 24 bytes of ciphertext, or 48 hex
                    // characters, while exactly 24 bytes become 32.
                    byte[] encryptedData = encryptor.TransformFinalBlock(textBytes, 0, textBytes.Length);
                    // 加密后的二进制数组等效于二进制字符串，经Hex编码转为十六进制形式
                    return ByteArrayToHexString(encryptedData);
                }
            }
        }

        /// <summary>
        /// Uses the same format as ComputeSha256Hash, two lowercase hex characters per byte, with
        /// the builder pre-sized to exactly that length.
        /// </summary>
        static string ByteArrayToHexString(byte[] bytes)
        {
            System.Text.StringBuilder hex = new System.Text.StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                hex.AppendFormat("{0:x2}", b);
            }
            return hex.ToString();
        }
        #endregion
    }
}
