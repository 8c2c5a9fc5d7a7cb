/*
 * Runs StubApp on a loopback port for the test classes that share it, and builds library services
 * aimed at it. InitializeAsync must run before Get, because Url stays empty until the app has
 * started; DisposeAsync stops the app.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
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
        // Port 0 lets the system pick a free port; the certs folder is where the options below
        // read merchant.pfx and platform.cer from.
        app = StubApp.Build(["--urls", "http://127.0.0.1:0", "--certs", Certs]);
        await app.StartAsync();
        // Read after StartAsync, when Urls holds the bound address with its real port.
        Url = app.Urls.First();
    }

    public async Task DisposeAsync() => await app.DisposeAsync();

    /// <summary>
    /// Each call builds a separate service provider, so instances share no state. Logs go to the
    /// given Logs or to a throwaway one, and change runs last, so its settings override the
    /// defaults.
    /// </summary>
    public T Get<T>(Action<UnionOptions>? change = null, Logs? logs = null) where T : notnull => new ServiceCollection().AddSingleton<ILoggerProvider>(logs ?? new Logs()).AddUnionPayment(o =>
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

/// <summary>
/// Keeps every message the library logs.
/// </summary>
public sealed class Logs : ILoggerProvider, ILogger
{
    public List<string> Lines { get; } = [];
    public ILogger CreateLogger(string categoryName) => this;
    public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
    public bool IsEnabled(LogLevel logLevel) => true;
    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter) => Lines.Add(formatter(state, exception));
    public void Dispose() { }
}
