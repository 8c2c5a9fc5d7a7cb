/*
 * Calls the UnionPay offline-merchant finance endpoints. Every public query or payment method
 * hands its request to FinanceRequestSend. That method stamps the configured group id on the
 * request and signs an ordinal-sorted key=value string of its fields with the private-key
 * certificate. It then posts the signed JSON to a URL built from the request's TransCode, and
 * verifies the response signature with the public-key certificate before deserializing.
 * AutoTransferSubsidy builds a query, then act, then re-query flow on top of TransferSubsidyQuery
 * and TransferSubsidy, mapping response codes to TransferSubsidyStatus. Apart from the injected
 * logger, client factory and options, instances hold no state between calls.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using QuasaRio.UnionPayment.Finance.Request;
using QuasaRio.UnionPayment.Finance.Response;

namespace QuasaRio.UnionPayment.Finance
{
    /// <summary>
    /// 银联线下商户资金类 接口调用
    /// </summary>
    public class UnionFinance : IUnionFinance
    {
        /// <summary>
        /// Logger
        /// </summary>
        private readonly ILogger<UnionFinance> logger;

        /// <summary>
        /// Httpclient
        ///</summary>
        private readonly IHttpClientFactory httpClientFactory;

        /// <summary>
        /// Options
        ///</summary>
        private readonly UnionOptions options;


        /// <summary>
        /// Initializes a new instance of the <see cref="UnionFinance"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpClientFactory"></param>
        /// <param name="options"></param>
        public UnionFinance(
            ILogger<UnionFinance> logger,
            IHttpClientFactory httpClientFactory,
            IOptions<UnionOptions> options)
        {
            this.httpClientFactory = httpClientFactory;
            this.logger = logger;
            // The options value is read once at construction, so every request made by this
            // instance uses the same group id, URL and key files.
            this.options = options.Value;
        }

        /// <summary>
        /// 线下商户交易明细查询接口
        /// </summary>
        public async Task<TradeDetailsQueryResult> TradeDetailsQuery(TradeDetailsQuery query)
        {
            // Like the other one-line wrappers here, this only delegates to FinanceRequestSend,
            // which throws on transport, JSON or signature failures instead of returning a failed
            // response.
            var retObj = await this.FinanceRequestSend<TradeDetailsQuery, TradeDetailsQueryResult>(query);
            return retObj;
        }

        /// <summary>
        /// 线下商户交易操作信息查询接口
        /// </summary>
        public async Task<TradeOprateQueryResult> TradeOprateQuery(TradeOprateQuery query)
        {

            var retObj = await this.FinanceRequestSend<TradeOprateQuery, TradeOprateQueryResult>(query);
            return retObj;
        }

        /// <summary>
        /// 按交易流水发起线下商户出款接口
        /// </summary>
        public async Task<PaymentByTransFlowResult> PaymentByTransFlow(PaymentByTransFlow query)
        {
            var retObj = await this.FinanceRequestSend<PaymentByTransFlow, PaymentByTransFlowResult>(query);
            return retObj;
        }

        /// <summary>
        /// 按交易金额发起线下商户出款接口
        /// </summary>
        public async Task<PaymentByTransAmountResult> PaymentByTransAmount(PaymentByTransAmount query)
        {
            var retObj = await this.FinanceRequestSend<PaymentByTransAmount, PaymentByTransAmountResult>(query);
            return retObj;
        }

        /// <summary>
        /// 按交易流水发起线下商户资金分账接口
        /// </summary>
        public async Task<SeparatByTransFlowResult> SeparatByTransFlow(SeparatByTransFlow query)
        {
            var retObj = await this.FinanceRequestSend<SeparatByTransFlow, SeparatByTransFlowResult>(query);
            return retObj;
        }

        /// <summary>
        /// 按交易金额发起线下商户资金分账接口
        /// </summary>
        public async Task<SeparatByTransAmountResult> SeparatByTransAmount(SeparatByTransAmount query)
        {
            var retObj = await this.FinanceRequestSend<SeparatByTransAmount, SeparatByTransAmountResult>(query);
            return retObj;
        }

        /// <summary>
        /// 商户提现/转账明细查询
        /// </summary>
        public async Task<TradeMerchantQueryResult> TradeMerchantQuery(TradeMerchantQuery query)
        {

            var retObj = await this.FinanceRequestSend<TradeMerchantQuery, TradeMerchantQueryResult>(query);
            return retObj;
        }

        /// <summary>
        /// 商户提现/转账总额查询
        /// </summary>
        public async Task<TradeMerchantAmtQueryResult> TradeMerchantAmtQuery(TradeMerchantAmtQuery query)
        {

            var retObj = await this.FinanceRequestSend<TradeMerchantAmtQuery, TradeMerchantAmtQueryResult>(query);
            return retObj;
        }

        /// <summary>
        /// 单笔代付
        /// </summary>
        public async Task<PaymentOnSingleTransResult> PaymentOnSingleTrans(PaymentOnSingleTrans query)
        {
            var retObj = await this.FinanceRequestSend<PaymentOnSingleTrans, PaymentOnSingleTransResult>(query);
            return retObj;
        }

        /// <summary>
        /// 商户代付订单查询
        /// </summary>
        public async Task<PaymentOnOrderQueryResult> PaymentOnOrderQuery(PaymentOnOrderQuery query)
        {
            var retObj = await this.FinanceRequestSend<PaymentOnOrderQuery, PaymentOnOrderQueryResult>(query);
            return retObj;
        }

        /// <summary>
        /// 商户代付总额查询
        /// </summary>
        public async Task<PaymentOnMerchantAmtQueryResult> PaymentOnMerchantAmtQuery(PaymentOnMerchantAmtQuery query)
        {
            var retObj = await this.FinanceRequestSend<PaymentOnMerchantAmtQuery, PaymentOnMerchantAmtQueryResult>(query);
            return retObj;
        }

        /// <summary>
        /// 商户批量代付订单明细查询
        /// </summary>
        public async Task<PaymentOnOrderBatchQueryResult> PaymentOnOrderBatchQuery(PaymentOnOrderBatchQuery query)
        {
            var retObj = await this.FinanceRequestSend<PaymentOnOrderBatchQuery, PaymentOnOrderBatchQueryResult>(query);
            return retObj;
        }

        /// <summary>
        /// 转账余额校验
        /// </summary>
        public async Task<TransferVerificationResult> TransferVerification(TransferVerification query)
        {
            var retObj = await this.FinanceRequestSend<TransferVerification, TransferVerificationResult>(query);
            return retObj;

        }

        /// <summary>
        /// 转账补贴
        /// </summary>
        public async Task<TransferSubsidyResult> TransferSubsidy(TransferSubsidy query)
        {
            // AutoTransferSubsidy calls this for the actual subsidy request; an unsuccessful reply
            // comes back as a normal object whose IsSuccess is false.
            var retObj = await this.FinanceRequestSend<TransferSubsidy, TransferSubsidyResult>(query);
            return retObj;
        }

        /// <summary>
        /// 转账补贴订单查询
        /// </summary>
        public async Task<TransferSubsidyQueryResult> TransferSubsidyQuery(TransferSubsidyQuery query)
        {
            // AutoQueryTransferSubsidy uses this to read back the order by merchant, date and
            // journal number.
            var retObj = await this.FinanceRequestSend<TransferSubsidyQuery, TransferSubsidyQueryResult>(query);
            return retObj;
        }

        /// <summary>
        /// 自动转账补贴
        /// </summary>
        public async Task<AutoTransferSubsidyResult> AutoTransferSubsidy(AutoTransferSubsidy autoTransferSubsidy)
        {
            // This first query is outside the try block, so a network or signature exception here
            // reaches the caller instead of becoming a status.
            var result = await this.AutoQueryTransferSubsidy(autoTransferSubsidy);


            // Only a query answered with RespCode FAN00012 leads to a new subsidy request; any
            // other answer is returned exactly as AutoQueryTransferSubsidy mapped it.
            if (result.queryRet.RespCode == "FAN00012")
            {
                // BussType is "1" for TransferSubsidyType.交易 and "2" for every other type, so the
                // initial "1" is always overwritten.
                string BussType = "1";
                if (autoTransferSubsidy.TransferSubsidyType == TransferSubsidyType.交易)
                {
                    BussType = "1";
                }
                else
                {
                    BussType = "2";
                }
                // The time is taken before the request is sent, so it is set even when
                // TransferSubsidy throws.
                result.resultRet.ExecuteTime = System.DateTime.Now;
                try
                {
                    // OrderNo becomes SrcReqId here and ReqJournalNo in the query, and both use
                    // the same yyyyMMdd date, so the follow-up query looks up this same order;
                    // Amount fills both PayAmt and SrcPayAmt.
                    var actionRet = await this.TransferSubsidy(new TransferSubsidy()
                    {
                        BussType = BussType,
                        TargetMerNo = autoTransferSubsidy.TargetMerNo,
                        SrcMerNo = autoTransferSubsidy.SrcMerNo,
                        PayAmt = autoTransferSubsidy.Amount.ToString(),
                        Remark = autoTransferSubsidy.Remark,
                        SrcMerOrderNo = autoTransferSubsidy.SrcOrderNo,
                        SrcPayAmt = autoTransferSubsidy.Amount.ToString(),
                        SrcReqId = autoTransferSubsidy.OrderNo,
                        SrcReqDate = autoTransferSubsidy.ReqDate.Date.ToString("yyyyMMdd")
                    });

                    if (actionRet.IsSuccess)
                    {
                        // After an accepted request, the result is replaced with the one from a
                        // fresh query, so the status reflects what the order query reports rather
                        // than the submit reply.
                        result = await this.AutoQueryTransferSubsidy(autoTransferSubsidy);
                    }
                    else
                    {
                        // A rejected request keeps the reply text and derives the status from its
                        // code, so codes listed in GetTransferSubsidyErrorStatus give 未知状态 rather
                        // than 执行失败.
                        result.resultRet.Result = actionRet.RespMsg;
                        result.resultRet.Status = this.GetTransferSubsidyErrorStatus(actionRet.RespCode);

                    }
                }
                catch (Exception ex)
                {
                    // FinanceRequestSend rethrows, so timeouts and failed response signatures end
                    // up here as 未知状态 with the exception text.
                    result.resultRet.Status = TransferSubsidyStatus.未知状态;
                    result.resultRet.Result = ex.Message;
                }

            }
            return result.resultRet;
        }

        /// <summary>
        /// 查询自动转账
        /// </summary>
        public async Task<(AutoTransferSubsidyResult resultRet, TransferSubsidyQueryResult queryRet)> AutoQueryTransferSubsidy(AutoTransferSubsidy autoTransferSubsidy)
        {
            // The placeholder text "初始化" is always overwritten by RespMsg a few lines below.
            var result = new AutoTransferSubsidyResult
            {
                Status = TransferSubsidyStatus.未知状态,
                Result = "初始化"
            };
            var ret = await this.TransferSubsidyQuery(new TransferSubsidyQuery
            {
                SrcMerNo = autoTransferSubsidy.SrcMerNo,
                ReqDate = autoTransferSubsidy.ReqDate.Date.ToString("yyyyMMdd"),
                ReqJournalNo = autoTransferSubsidy.OrderNo
            });
            // RespMsg is the default text and stays the message whenever the branches below set
            // nothing else.
            result.Result = ret.RespMsg;
            if (ret.IsSuccess)
            {
                // With Status "1" exactly one order entry is expected; an empty list or a list of
                // several leaves the status 未知状态 and appends a note to RespMsg.
                if (ret.Status == "1")
                {
                    if (ret.OrderList.Count == 1)
                    {
                        // The order's ErrorMsg becomes the text, and a default phrase is used only
                        // when it is empty; an order status other than "1", "2" or "3" leaves 未知状态
                        // with that ErrorMsg.
                        result.Result = ret.OrderList.First().ErrorMsg;
                        // Order status mapping: "1" → 执行中, "2" → 执行成功, "3" → 执行失败.
                        if (ret.OrderList.First().Status == "1")
                        {
                            result.Status = TransferSubsidyStatus.执行中;
                            if (string.IsNullOrEmpty(result.Result))
                            {
                                result.Result = "待勾兑";
                            }
                        }
                        else if (ret.OrderList.First().Status == "2")
                        {
                            result.Status = TransferSubsidyStatus.执行成功;
                            if (string.IsNullOrEmpty(result.Result))
                            {
                                result.Result = "勾兑成功";
                            }
                        }
                        else if (ret.OrderList.First().Status == "3")
                        {
                            result.Status = TransferSubsidyStatus.执行失败;
                            if (string.IsNullOrEmpty(result.Result))
                            {
                                result.Result = "处理失败";
                            }
                        }
                    }
                    else
                    {
                        result.Result = ret.RespMsg + ",返回值中缺少订单信息";
                    }
                }
                else if (ret.Status == "0")
                {
                    // Status "0" marks the query as failed while the text stays RespMsg; any other
                    // value besides "0" and "1" leaves 未知状态.
                    result.Status = TransferSubsidyStatus.执行失败;
                }
            }
            else
            {
                result.Result = ret.RespMsg;
                // For example RespCode "FAN00012" maps to 未知状态, which is also the code that makes
                // AutoTransferSubsidy submit the subsidy.
                result.Status = this.GetTransferSubsidyErrorStatus(ret.RespCode);
            }
            // The raw query result is returned too, so AutoTransferSubsidy can branch on its
            // RespCode.
            return (result, ret);
        }

        /// <summary>
        /// Maps a non-success response code to a status: the four listed codes, or a null or empty
        /// code, give 未知状态, and any other code, such as "12345678", gives 执行失败.
        /// </summary>
        private TransferSubsidyStatus GetTransferSubsidyErrorStatus(string respCode)
        {
            if (respCode == "FAN00011" || respCode == "FAN00012" || respCode == "11111111" || respCode == "00210003" || string.IsNullOrEmpty(respCode))
            {
                return TransferSubsidyStatus.未知状态;
            }
            else
            {
                return TransferSubsidyStatus.执行失败;
            }
        }

        /// <summary>
        /// 拼接签名字符串
        /// </summary>
        public string GetParamsString(Dictionary<string, string> paramsDict)
        {
            // Builds the text for verifying a response: pairs with null, empty or whitespace
            // values are dropped, and the rest are sorted by key with the default string comparer.
            // For example {b=2, a=1, c=""} gives "a=1&b=2".
            var paramsString = paramsDict
                .Where(kvp => !string.IsNullOrWhiteSpace(kvp.Value))
                .OrderBy(kvp => kvp.Key);

            return string.Join("&", paramsString.Select(kvp => $"{kvp.Key}={kvp.Value}"));
        }

        /// <summary>
        /// 转化笔担数据
        /// </summary>
        private static string ConvertDictionaryToString(Dictionary<string, string> data)
        {
            // Builds the text for signing a request: keys are sorted ordinally and every pair is
            // kept, even empty values (as "key="). For example {b=2, a=1} gives "a=1&b=2&" before
            // the trailing ampersand is cut; an empty dictionary makes the Substring length -1 and
            // throws.
            SortedDictionary<string, string> sortedParams = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (KeyValuePair<string, string> param in data)
            {
                sortedParams.Add(param.Key, param.Value);
            }
            StringBuilder query = new StringBuilder();
            foreach (KeyValuePair<string, string> param in sortedParams)
            {
                query.Append(param.Key + "=" + param.Value + "&");
            }
            return query.ToString().Substring(0, query.Length - 1);
        }
        /// <summary>
        /// 发送资金类请求
        /// </summary>
        private async Task<TReturn> FinanceRequestSend<T, TReturn>(T p)
                    where T : BaseRequest
                     where TReturn : BaseResponse
        {
            // The group id is set before serializing, so it is part of both the signed text and
            // the posted body.
            this.logger.LogInformation($"银联线下商户资金 原始参数[{p.ToString()}]");
            //赋值商户号，
            p.GroupId = this.options.BusinessGroupId;

            // 生成json格式
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(
                p,
                new Newtonsoft.Json.JsonSerializerSettings
                {
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                }
                );

            // 解析成json对象
            Newtonsoft.Json.Linq.JObject jsonObject = Newtonsoft.Json.Linq.JObject.Parse(json);
            // Any signature the request already holds is taken out of the signed text; null fields
            // were already left out by the serializer settings, so they are neither signed nor
            // sent.
            jsonObject.Remove("signature");
            // 转多个map对象
            var keyValuePairs = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonObject.ToString());
            // 拼接需要签名字符串
            var parmsData = ConvertDictionaryToString(keyValuePairs);
            //  生成签名
            var signature = this.Sign(parmsData, this.options.BusinessPrivateKeyFile, this.options.BusinessPrivateKeyPwd);
            // The body is parsed again from the same JSON, and setting signature overwrites any
            // value the request carried.
            Newtonsoft.Json.Linq.JObject signedObject = Newtonsoft.Json.Linq.JObject.Parse(json);
            // 添加签名
            signedObject["signature"] = signature;
            var content = new StringContent(signedObject.ToString(), Encoding.UTF8, "application/json");
            // BusinessUrl is used as a format string whose {0} placeholder receives the TransCode.
            var transCode = $"{p.TransCode}";
            var url = string.Format(this.options.BusinessUrl.ToString(), transCode);

            this.logger.LogInformation($"银联线下商户资金 上送参数[{p.SrcReqId}]:[{signedObject.ToString()}]");

            // A new client comes from the factory on each call and is disposed when the method
            // ends; a request running longer than 15 seconds is cancelled, and that exception is
            // logged and rethrown by the catch below.
            using var httpClient = this.httpClientFactory.CreateClient();
            httpClient.Timeout = TimeSpan.FromSeconds(15);
            try
            {
                //注册编码提供程序
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                // The HTTP status code is not checked; the body is parsed whatever it is, and a
                // non-JSON body makes JObject.Parse throw.
                var ret = await httpClient.PostAsync(url, content);
                var result = await ret.Content.ReadAsStringAsync();
                this.logger.LogInformation($"银联线下商户资金 返回结果[{p.SrcReqId}]:{result}");
                // 验证返回签名
                Newtonsoft.Json.Linq.JObject resultObject = Newtonsoft.Json.Linq.JObject.Parse(result);
                // Every top-level field except signature enters the verified text: scalar values
                // are formatted with the invariant culture and nested values as compact JSON, and
                // GetParamsString then drops blank ones.
                var resultParams = resultObject.Properties().Where(x => x.Name != "signature").ToDictionary(x => x.Name, x => x.Value is Newtonsoft.Json.Linq.JValue value ? value.ToString(System.Globalization.CultureInfo.InvariantCulture) : x.Value.ToString(Newtonsoft.Json.Formatting.None));
                // A missing signature field interpolates to an empty string, which HexToBytes
                // turns into an empty byte array before verification.
                if (!this.VerifySign(this.GetParamsString(resultParams), $"{resultObject["signature"]}", this.options.BusinessPublicKeyFile, "UTF-8"))
                {
                    throw new CryptographicException($"银联线下商户资金 返回结果验签失败[{p.SrcReqId}]");
                }
                // The same response text is deserialized into TReturn only after its signature
                // checks out; IsSuccess on the result then compares RespCode.
                var returnObj = Newtonsoft.Json.JsonConvert.DeserializeObject<TReturn>(result);
                return returnObj;
            }
            catch (Exception e)
            {
                // Failures are logged at information level and rethrown with their original stack
                // trace.
                this.logger.LogInformation($"银联线下商户资金 返回结果异常[{p.SrcReqId}]:{e.Message}");
                throw;
            }

        }

        #region 签名算法
        /// <summary>
        /// 签名
        /// </summary>
        /// <param name="data">需要签名的字符串</param>
        /// <param name="privateKeyPath">私钥证书路径</param>
        /// <param name="keyPwd">私钥证书密码</param>
        public string Sign(string data, string privateKeyPath, string keyPwd)
        {
            using X509Certificate2 crt = new X509Certificate2(privateKeyPath, keyPwd, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.MachineKeySet);
            // The certificate is loaded from disk with its password on every call, and the
            // Exportable flag is what allows the private parameters to be exported below.
            using (RSA rsa = crt.GetRSAPrivateKey())
            {
                using (RSA newRsa = RSA.Create())
                {
                    // The key is copied into a new RSA object, which then signs the UTF-8 bytes
                    // with SHA-256 and PKCS#1 v1.5 padding.
                    newRsa.ImportParameters(rsa.ExportParameters(true));
                    byte[] dataBytes = Encoding.UTF8.GetBytes(data);
                    byte[] signatureBytes = newRsa.SignData(dataBytes, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                    // The signature is sent as lowercase hex, two characters per byte.
                    return BytesToHex(signatureBytes);
                }
            }

        }

        /// <summary>
        /// 验证签名
        /// </summary>
        /// <param name="contentForSign">需要验签的字符串</param>
        /// <param name="signedData">返回的签名字符串</param>
        /// <param name="pubKeyFile">公钥证书路径</param>
        /// <param name="code">编码</param>
        public bool VerifySign(string contentForSign, string signedData, string pubKeyFile, string code)
        {
            using X509Certificate2 cert = new X509Certificate2(pubKeyFile);
            using RSA rsa = cert.GetRSAPublicKey()!;
            using (SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider())
            {
                // The hex signature is decoded first, so an odd-length or non-hex string throws
                // here instead of returning false; the text is encoded with the named encoding,
                // which is UTF-8 in FinanceRequestSend.
                var res = rsa.VerifyData(Encoding.GetEncoding(code).GetBytes(contentForSign), HexToBytes(signedData), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                return res;
            }
        }

        /// <summary>
        /// 转化字节
        /// </summary>
        private static string BytesToHex(byte[] data)
        {
            // Each byte is written in base 16 and left-padded to two characters; for example 0x0A
            // gives "0a" and 0xFF gives "ff", so the output is twice the input length.
            StringBuilder stringBuilder = new StringBuilder(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                stringBuilder.Append(Convert.ToString(data[i], 16).PadLeft(2, '0'));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// hex字符串转换为byte字符数组
        /// </summary>
        private static byte[] HexToBytes(string text)
        {
            // Each two-character pair is parsed in base 16 without regard to case; for example
            // "0aFF" gives {0x0A, 0xFF}, an empty string gives an empty array, and a non-hex pair
            // throws FormatException.
            if (text.Length % 2 != 0) throw new ArgumentException("text 长度为奇数。");
            List<byte> byteList = new List<byte>();
            for (int i = 0; i < text.Length; i += 2)
            {
                byteList.Add(Convert.ToByte(text.Substring(i, 2), 16));
            }
            return byteList.ToArray();
        }
        #endregion
    }
}
