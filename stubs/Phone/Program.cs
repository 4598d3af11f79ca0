// The phone stand-in's start: `dotnet run --project stubs/Phone [-- --platform iOS] [--offline]`, then typed commands.
// The phone's only network is the link to the backend that NORTAVEL_API names: without it, or with --offline, it is offline.
using System;
using System.Linq;

var platform = args.SkipWhile(a => a != "--platform").Skip(1).FirstOrDefault() ?? "Android";
var offline = args.Contains("--offline") || string.IsNullOrEmpty(Environment.GetEnvironmentVariable("NORTAVEL_API"));
Console.OutputEncoding = System.Text.Encoding.UTF8;
using var phone = new Phone.Phone(platform, offline);
phone.Start();
Console.Write(phone.Screen());
string line;
while (!phone.Quit && (line = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + line);
    Console.Write(phone.Execute(line));
}
