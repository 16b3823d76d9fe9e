// A plain stand-in for the game's BFF backend, which cannot be had here. One catch-all endpoint answers
// each request with the JSON stored in data.json under "METHOD path": 404 when there is none, and an
// empty success for a write with none. It prints one line per request: method, path with query, body.
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();
var answers = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));

app.Map("/{**path}", async (HttpContext context, string path) =>
{
    var request = context.Request;
    var body = await new StreamReader(request.Body).ReadToEndAsync();
    Console.WriteLine($"{request.Method} /{path}{request.QueryString} {body}");

    return answers[$"{request.Method} {path}"] is JsonNode answer
        ? Results.Text(answer.ToJsonString(), "application/json")
        : HttpMethods.IsGet(request.Method) ? Results.NotFound() : Results.Ok();
});

app.Run();
