// Stand-in for the payment platform, not the platform: it serves the open API, the merchant
// self-contract API and the finance API on one local port, so that the library can be tried and
// tested on a machine that cannot reach the real servers.
//   dotnet run --project stubs/UnionPlatformStub -- --urls http://127.0.0.1:5080 --certs <dir>
UnionPlatformStub.StubApp.Build(args).Run();
