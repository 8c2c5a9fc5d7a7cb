/*
 * Signs gateway calls. Both methods hash the body with SHA-256 and sign appId + timestamp + nonce
 * + digest with HMAC-SHA256 keyed by appKey; they differ only in packing the result as URL query
 * parameters or as an Authorization header.
 */
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace QuasaRio.UnionPayment
{
    public class UnionTools
    {
        public static string CreatePageUrl(string url, string appId, string appKey, string body)
        {
            string auth = "OPEN-FORM-PARAM";
            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string nonce = Guid.NewGuid().ToString("N");
            // The digest is the lowercase hex SHA-256 of the UTF-8 body and is always 64
            // characters; the nonce is 32 hex digits and the timestamp uses local time, so two
            // calls with the same body give different signatures.
            string bodyDigest = Convert.ToHexString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(body))).ToLower();

            string signStr = appId + timestamp + nonce + bodyDigest;
            var signature = Convert.ToBase64String(new HMACSHA256(Encoding.UTF8.GetBytes(appKey)).ComputeHash(Encoding.UTF8.GetBytes(signStr)));

            Dictionary<string, string?> queryDict = new Dictionary<string, string?>();
            queryDict.Add("authorization", auth);
            queryDict.Add("appId", appId);
            queryDict.Add("timestamp", timestamp);
            queryDict.Add("nonce", nonce);
            // Body and signature are URL-encoded because JSON and Base64 can contain characters
            // such as '{', '+', '/' and '='; appId, timestamp and nonce are added as they are.
            queryDict.Add("content", HttpUtility.UrlEncode(body));
            queryDict.Add("signature", HttpUtility.UrlEncode(signature));
            var queryList = queryDict.Select(p => p.Key + "=" + p.Value).ToList();
            url = url + "?" + string.Join("&", queryList);
            return url;
        }
        public static string CreateAuthorization(string appId, string appKey, string body)
        {
            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string nonce = Guid.NewGuid().ToString("N");
            string bodyDigest = Convert.ToHexString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(body))).ToLower();

            string signStr = appId + timestamp + nonce + bodyDigest;
            var signature = Convert.ToBase64String(new HMACSHA256(Encoding.UTF8.GetBytes(appKey)).ComputeHash(Encoding.UTF8.GetBytes(signStr)));

            // The four values follow the OPEN-BODY-SIG scheme, each quoted and separated by commas
            // with no spaces.
            string authorization = $"OPEN-BODY-SIG AppId=\"{appId}\",Timestamp=\"{timestamp}\",Nonce=\"{nonce}\",Signature=\"{signature}\"";

            return authorization;
        }

    }
}
