namespace SoldeTia.Bff.Client;

using Microsoft.Extensions.Logging;

/// <summary>
/// Settings shared by all clients: the backend address and the logger.
/// </summary>
public class BffClientOptions
{
    /// <summary>Base address of the backend, e.g. http://127.0.0.1:5080.</summary>
    public string BffUrlHost { get; set; }

    /// <summary>Logger the clients write their messages to.</summary>
    public ILogger Logger { get; set; }
}
