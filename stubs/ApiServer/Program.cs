// Stand-in for the app's backend (m.shop.example / api.shop.example): started by
// dotnet run --project stubs/ApiServer -- --urls http://127.0.0.1:5080
ApiServer.Api.Build(args).Run();
