/*
 * Sits under HttpClient in the tests: each send records the method, absolute URI and body, then
 * answers with the current Status and Answer plus a fixed request-id header.
 */
namespace SoldeTia.Bff.Client.Tests;

using System.Net;

/// <summary>Records each request as "METHOD uri" and its body, and answers with the test's JSON.</summary>
internal class RecordingHandler : HttpMessageHandler
{
    public string Answer { get; set; } = "";

    public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;

    public List<(string Request, string Body)> Requests { get; } = new();

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
    {
        // A request without content records a null body, which the theory reads as no body sent.
        var body = request.Content == null ? null : await request.Content.ReadAsStringAsync(ct);
        Requests.Add(($"{request.Method} {request.RequestUri.AbsoluteUri}", body));
        var response = new HttpResponseMessage(Status) { Content = new StringContent(Answer) };
        response.Headers.Add("X-Request-Id", "r1");
        return response;
    }
}
