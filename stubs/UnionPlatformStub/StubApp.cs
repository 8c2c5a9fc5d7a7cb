// Stand-in for the payment platform, not the platform. It wires the three parts together, keeps
// their settings and makes the certificates that the library and the finance part sign with.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnionPlatformStub;

/// <summary>
/// Defaults of the stand-in's settings, shared by the README, the example and the tests. Each can
/// be changed on the command line, e.g. --AppKey other.
/// </summary>
public static class StubDefaults
{
    public const string AppId = "stub-app-id";
    public const string AppKey = "stub-app-key";
    public const string AccesserId = "stub-accesser";
    public const string AccesserKey = "stubaccesserkey123456789";
    public const string CertPassword = "stub-cert-pwd";
}

/// <summary>
/// Settings and certificates of one running stand-in.
/// </summary>
public class StubSettings
{
    public required string AppId, AppKey, AccesserId, AccesserKey;
    public required X509Certificate2 MerchantCert, PlatformCert;
}

public static class StubApp
{
    /// <summary>
    /// Builds the stand-in from its command line (--urls, --certs and the settings), creating the
    /// certificate files where the folder lacks them.
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        var config = builder.Configuration;
        var certs = config["certs"] ?? "certs";
        var password = config["CertPassword"] ?? StubDefaults.CertPassword;
        var settings = new StubSettings
        {
            AppId = config["AppId"] ?? StubDefaults.AppId,
            AppKey = config["AppKey"] ?? StubDefaults.AppKey,
            AccesserId = config["AccesserId"] ?? StubDefaults.AccesserId,
            AccesserKey = config["AccesserKey"] ?? StubDefaults.AccesserKey,
            MerchantCert = LoadOrCreate(certs, "merchant", password),
            PlatformCert = LoadOrCreate(certs, "platform", password),
        };
        var app = builder.Build();
        var data = JObject.Parse(new StreamReader(typeof(StubApp).Assembly.GetManifestResourceStream("platform-data.json")!).ReadToEnd());
        new OpenApi(settings).Map(app);
        new MerchantApi(settings, data).Map(app);
        new FinanceApi(settings, data).Map(app);
        return app;
    }

    /// <summary>
    /// Loads NAME.pfx from the folder, or makes a self-signed RSA key pair and writes NAME.pfx
    /// (with the password) and NAME.cer.
    /// </summary>
    static X509Certificate2 LoadOrCreate(string dir, string name, string password)
    {
        var pfx = Path.Combine(dir, name + ".pfx");
        if (!File.Exists(pfx))
        {
            Directory.CreateDirectory(dir);
            using var rsa = RSA.Create(2048);
            using var cert = new CertificateRequest($"CN={name}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(5));
            File.WriteAllBytes(pfx, cert.Export(X509ContentType.Pfx, password));
            File.WriteAllBytes(Path.Combine(dir, name + ".cer"), cert.Export(X509ContentType.Cert));
        }
        return X509CertificateLoader.LoadPkcs12FromFile(pfx, password, X509KeyStorageFlags.Exportable);
    }

    /// <summary>
    /// A JSON reply with the given status code.
    /// </summary>
    public static IResult Json(JObject reply, int status = 200) =>
        Results.Text(reply.ToString(Formatting.None), "application/json", System.Text.Encoding.UTF8, status);

    /// <summary>
    /// Reads a whole number sent either as a JSON number or as a string; 0 where it is missing.
    /// </summary>
    public static long Amount(JToken? token) => (long)(token?.ToObject<decimal?>() ?? 0);
}
