// Stand-in for the licence server, which cannot be had here: a small HTTP server that refuses
// every request (403), so the program always runs as a trial. Usage: LicenseServer.exe PREFIX,
// where PREFIX is the address in the program's LicenseServerUrl setting.
using System;
using System.Net;

internal static class Program
{
    private static void Main(string[] args)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://127.0.0.1:8766/");
        listener.Start();
        Console.WriteLine("Licence server stand-in: refusing every request at " + string.Join(" ", listener.Prefixes));
        while (true)
        {
            var context = listener.GetContext();
            context.Response.StatusCode = (int)HttpStatusCode.Forbidden;
            context.Response.Close();
        }
    }
}
