namespace SoldeTia.Bff.Client;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;

/// <summary>
/// Transport the typed clients run on: builds one operation per call and executes it.
/// </summary>
internal interface IClient
{
    /// <summary>Builds a GET operation for the path under host.</summary>
    IBffOperation CreateGetOperation(string host, string path, CancellationToken ct);

    /// <summary>Builds a POST operation for the path under host.</summary>
    IBffOperation CreatePostOperation(string host, string path, CancellationToken ct);

    /// <summary>Builds a PUT operation for the path under host.</summary>
    IBffOperation CreatePutOperation(string host, string path, CancellationToken ct);

    /// <summary>Builds a DELETE operation for the path under host.</summary>
    IBffOperation CreateDeleteOperation(string host, string path, CancellationToken ct);

    /// <summary>Sends the operation and returns the answer deserialized as T.</summary>
    Task<T> ExecuteAsync<T>(IBffOperation operation);

    /// <summary>Sends the operation and ignores the answer's content.</summary>
    Task ExecuteAsync(IBffOperation operation);

    /// <summary>Sends the operation and returns the answer with its status code and headers.</summary>
    Task<ContractWithHttpMetadataWrapper<T>> ExecuteWithMetadataAsync<T>(IBffOperation operation);
}
