namespace SoldeTia.Bff.Model.Response;

using System.Net;
using System.Net.Http.Headers;

/// <summary>An answer's data with its HTTP status code and headers.</summary>
public class ContractWithHttpMetadataWrapper<T>
{
    public T Data { get; set; }

    public HttpStatusCode StatusCode { get; set; }

    public HttpResponseHeaders Headers { get; set; }
}
