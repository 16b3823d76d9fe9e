/*
 * Turns each operation from the Create*Operation methods into an HttpRequestMessage and sends it
 * on the caller's HttpClient. Any status outside 200–299 becomes an HttpRequestException before
 * content is read. ExecuteAsync<T> calls ExecuteWithMetadataAsync and keeps only Data, so both
 * deserialize the same way. The non-generic ExecuteAsync sends the request and never reads the
 * body. Every execute method casts the IBffOperation to BffOperation, so an operation built by any
 * other IClient fails with InvalidCastException.
 */
namespace SoldeTia.Bff.Client.Common;

using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;

/// <summary>
/// Runs operations on the caller's HttpClient, with JSON bodies and answers.
/// </summary>
internal class BffHttpClient : IClient
{
    /// <summary>
    /// Web defaults use camelCase names and case-insensitive matching, for both request bodies and
    /// answers, so Amount goes out as "amount". One static instance serves every call.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

    /// <summary>
    /// The caller owns this HttpClient, and this class never disposes it.
    /// </summary>
    private readonly HttpClient httpClient;

    internal BffHttpClient(HttpClient httpClient)
    {
        this.httpClient = httpClient;
    }

    /// <inheritdoc />
    public IBffOperation CreateGetOperation(string host, string path, CancellationToken ct) =>
        new BffOperation(HttpMethod.Get, host, path, ct);

    /// <inheritdoc />
    public IBffOperation CreatePostOperation(string host, string path, CancellationToken ct) =>
        new BffOperation(HttpMethod.Post, host, path, ct);

    /// <inheritdoc />
    public IBffOperation CreatePutOperation(string host, string path, CancellationToken ct) =>
        new BffOperation(HttpMethod.Put, host, path, ct);

    /// <inheritdoc />
    public IBffOperation CreateDeleteOperation(string host, string path, CancellationToken ct) =>
        new BffOperation(HttpMethod.Delete, host, path, ct);

    /// <inheritdoc />
    public async Task<T> ExecuteAsync<T>(IBffOperation operation) =>
        (await ExecuteWithMetadataAsync<T>(operation).ConfigureAwait(false)).Data;

    /// <inheritdoc />
    public async Task ExecuteAsync(IBffOperation operation)
    {
        // The response is disposed without its content being read, but a failing status still
        // throws inside SendAsync.
        using var response = await SendAsync((BffOperation)operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<ContractWithHttpMetadataWrapper<T>> ExecuteWithMetadataAsync<T>(IBffOperation operation)
    {
        var bffOperation = (BffOperation)operation;
        using var response = await SendAsync(bffOperation).ConfigureAwait(false);
        // Reads the whole body as one string, with the operation's token, so cancelling also stops
        // a slow read.
        var json = await response.Content.ReadAsStringAsync(bffOperation.Ct).ConfigureAwait(false);

        // An empty body, such as a 204 answer, yields default(T) instead of a JsonException: null
        // for classes, zero or false for value types. Only response headers are kept, not content
        // headers.
        return new ContractWithHttpMetadataWrapper<T>
        {
            Data = string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<T>(json, JsonOptions),
            StatusCode = response.StatusCode,
            Headers = response.Headers,
        };
    }

    private async Task<HttpResponseMessage> SendAsync(BffOperation operation)
    {
        // The request is disposed once sending ends, and the response is returned for the caller
        // to dispose.
        using var request = new HttpRequestMessage(operation.Method, operation.RequestUri);
        // With no body there is no Content, so GET and DELETE go out empty.
        if (operation.Body != null)
        {
            // A string body is already JSON (the user data store) and is sent as it is.
            request.Content = operation.Body is string json
                ? new StringContent(json, Encoding.UTF8, "application/json")
                : JsonContent.Create(operation.Body, options: JsonOptions);
        }

        var response = await httpClient.SendAsync(request, operation.Ct).ConfigureAwait(false);
        // Throws HttpRequestException for any status outside 200–299.
        response.EnsureSuccessStatusCode();
        return response;
    }
}
