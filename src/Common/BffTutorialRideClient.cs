/*
 * Fetches the tutorial ride data with a single GET to "tutorial-ride" on options.BffUrlHost, run
 * through the injected IClient.
 */
namespace SoldeTia.Bff.Client.Common;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;

public class BffTutorialRideClient : IBffTutorialRideClient
{
    private const string TutorialRideEndpoint = "tutorial-ride";

    private readonly IClient client;
    private readonly BffClientOptions options;

    internal BffTutorialRideClient(IClient client, BffClientOptions options)
    {
        this.client = client;
        this.options = options;
    }

    /// <inheritdoc />
    public async Task<TutorialRideContractData> GetTutorialRideDataAsync(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, TutorialRideEndpoint, ct);

        return await client.ExecuteAsync<TutorialRideContractData>(operation);
    }
}
