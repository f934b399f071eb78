// Stand-in for the remote Surpass server: start it with
//   dotnet run --project stubs/SurpassServer -- --urls http://127.0.0.1:5080 [--data <folder>]
SurpassServer.StandInServer.Create(args).Run();
