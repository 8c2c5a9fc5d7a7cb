/*
 * Signs a text with the PFX of a freshly made self-signed certificate, then checks that VerifySign
 * accepts that text with the matching CER and rejects a changed text. No running platform is
 * needed; empty options are enough to resolve the finance service.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.DependencyInjection;
using QuasaRio.UnionPayment;
using QuasaRio.UnionPayment.Finance;

namespace UnionPayment.Tests;

public class SignatureTests
{
    [Fact]
    public void SignThenVerifySign_AcceptsTheSignedTextAndRejectsAChangedOne()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        using var rsa = RSA.Create(2048);
        using var cert = new CertificateRequest("CN=merchant", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
        File.WriteAllBytes(Path.Combine(dir, "key.pfx"), cert.Export(X509ContentType.Pfx, "pwd"));
        File.WriteAllBytes(Path.Combine(dir, "key.cer"), cert.Export(X509ContentType.Cert));
        // Sign and VerifySign are called on UnionFinance, so the resolved service is cast to it.
        var finance = (UnionFinance)new ServiceCollection().AddUnionPayment(o => { }).BuildServiceProvider()
            .GetRequiredService<IUnionFinance>();

        var signature = finance.Sign("merNo=1001&payAmt=100", Path.Combine(dir, "key.pfx"), "pwd");

        Assert.True(finance.VerifySign("merNo=1001&payAmt=100", signature, Path.Combine(dir, "key.cer"), "UTF-8"));
        // Only payAmt differs, 100 against 101, and verification must fail.
        Assert.False(finance.VerifySign("merNo=1001&payAmt=101", signature, Path.Combine(dir, "key.cer"), "UTF-8"));
    }
}
