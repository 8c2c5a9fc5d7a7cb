using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using QuasaRio.UnionPayment;
using UnionPlatformStub;

namespace UnionPayment.Tests;

/// <summary>
/// Starts the stand-in on a free loopback port with a fresh certificate folder, and gives the
/// library's services registered by AddUnionPayment and pointed at it.
/// </summary>
public sealed class Platform : IAsyncLifetime
{
    WebApplication app = null!;
    public string Url { get; private set; } = "";
    public string Certs { get; } = Directory.CreateTempSubdirectory().FullName;
    public HttpClient Http { get; } = new();

    public async Task InitializeAsync()
    {
        app = StubApp.Build(["--urls", "http://127.0.0.1:0", "--certs", Certs]);
        await app.StartAsync();
        Url = app.Urls.First();
    }

    public async Task DisposeAsync() => await app.DisposeAsync();

    public T Get<T>(Action<UnionOptions>? change = null) where T : notnull => new ServiceCollection().AddUnionPayment(o =>
    {
        o.BaseUrl = new Uri(Url + "/");
        o.AppID = StubDefaults.AppId;
        o.AppKey = StubDefaults.AppKey;
        o.MerchantRegUrl = new Uri(Url + "/self-contract-nmrs/interface/autoReg");
        o.AccesserId = StubDefaults.AccesserId;
        o.AccesserKey = StubDefaults.AccesserKey;
        o.BusinessUrl = new Uri(Url + "/channel/Business/UnifyMulti/{0}");
        o.BusinessPrivateKeyFile = Path.Combine(Certs, "merchant.pfx");
        o.BusinessPrivateKeyPwd = StubDefaults.CertPassword;
        o.BusinessPublicKeyFile = Path.Combine(Certs, "platform.cer");
        change?.Invoke(o);
    }).BuildServiceProvider().GetRequiredService<T>();
}
