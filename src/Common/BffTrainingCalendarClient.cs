/*
 * Fetches the current day's planned entries with one GET to "training-calendar/planned-entries" on
 * options.BffUrlHost, run through the injected IClient.
 */
namespace SoldeTia.Bff.Client.Common;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;

public class BffTrainingCalendarClient : IBffTrainingCalendarClient
{
    private const string PlannedEntriesEndpoint = "training-calendar/planned-entries";

    private readonly IClient client;
    private readonly BffClientOptions options;

    internal BffTrainingCalendarClient(IClient client, BffClientOptions options)
    {
        this.client = client;
        this.options = options;
    }

    /// <inheritdoc />
    public async Task<UserCalendarPlannedEntriesContractData> GetCurrentDayPlannedEntries(
        CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, PlannedEntriesEndpoint, ct);

        return await client.ExecuteAsync<UserCalendarPlannedEntriesContractData>(operation);
    }
}
