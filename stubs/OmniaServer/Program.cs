// Stand-in for the main OMNIA server's REST API: the calls the data layer (033 alarms) and the
// programs (047, 057, 066: alarms and events) make to it. Every call is recorded; an answer is
// taken from the configured "Responses", else a write is answered 200 OK and a GET returns the
// JSON bodies written to that path. GET /_records lists every recorded call.
// Runs on 127.0.0.1; the port comes from the first argument or the "Port" setting.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace OmniaServer
{
    /// <summary>One call received: method, path, query string and body as sent.</summary>
    public record Call(string Method, string Path, string Query, string Body);

    /// <summary>A given answer for a method and path.</summary>
    public class CannedResponse
    {
        public string Method { get; set; }
        public string Path { get; set; }
        public int Status { get; set; } = 200;
        public string Body { get; set; }
    }

    public static class Server
    {
        public static void Main(string[] args)
        {
            var config = new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory)
                .AddJsonFile("appsettings.json", optional: true).Build();
            var port = args.Length > 0 ? int.Parse(args[0]) : config.GetValue("Port", 5080);
            Create(port, config.GetSection("Responses").Get<List<CannedResponse>>(), out _).Run();
        }

        public static WebApplication Create(int port, IEnumerable<CannedResponse> responses, out ConcurrentQueue<Call> calls)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();
            var given = (responses ?? Enumerable.Empty<CannedResponse>()).ToList();
            var recorded = calls = new ConcurrentQueue<Call>();

            app.MapGet("/_records", () => Results.Json(recorded.ToArray()));
            app.Map("/{**path}", async (HttpContext context) =>
            {
                var request = context.Request;
                var body = await new StreamReader(request.Body).ReadToEndAsync();
                var call = new Call(request.Method, request.Path.Value, request.QueryString.Value, body);
                recorded.Enqueue(call);

                var answer = given.FirstOrDefault(r => string.Equals(r.Method, call.Method, StringComparison.OrdinalIgnoreCase)
                                                    && string.Equals(r.Path, call.Path, StringComparison.OrdinalIgnoreCase));
                if (answer != null)
                {
                    return Results.Text(answer.Body ?? "", "application/json", statusCode: answer.Status);
                }
                if (!HttpMethods.IsGet(call.Method))
                {
                    return Results.Ok();
                }
                var written = recorded.Where(c => !HttpMethods.IsGet(c.Method) && string.Equals(c.Path, call.Path, StringComparison.OrdinalIgnoreCase))
                                      .Select(c => ParseOrText(c.Body));
                return Results.Json(new JsonArray(written.ToArray()));
            });
            return app;
        }

        private static JsonNode ParseOrText(string body)
        {
            try { return JsonNode.Parse(body); }
            catch (System.Text.Json.JsonException) { return JsonValue.Create(body); }
        }
    }
}
