/*
 * Wraps the subscription endpoints of the BFF service. Each method builds a GET or POST operation
 * on the injected IClient against options.BffUrlHost and runs it through the same client. Request
 * bodies from callers are passed on unchanged. GetUserSubscriptionOverview alone calls
 * ExecuteWithMetadataAsync, so it returns the contract inside a ContractWithHttpMetadataWrapper
 * instead of the bare contract.
 */
namespace SoldeTia.Bff.Client.Common;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Requests;
using SoldeTia.Bff.Model.Response;
using SoldeTia.Bff.Model.Response.Subscription;

public class BffSubscriptionClient : IBffSubscriptionClient
{
    private const string DailyPass = "subscription/daily-pass";
    private const string DeviceAvailability = "subscription/device-availability";
    private const string MileageBudget = "subscription/mileage-budget";
    private const string SubscriptionOverview = "subscription/overview";
    private const string RiddenDistance = "subscription/ridden-distance";

    private readonly IClient client;
    private readonly BffClientOptions options;

    internal BffSubscriptionClient(IClient client, BffClientOptions options)
    {
        this.options = options;
        this.client = client;
    }

    /// <inheritdoc />
    public async Task<DailyPassContractData> GetDailyPassOverview(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, DailyPass, ct);

        return await client.ExecuteAsync<DailyPassContractData>(operation);
    }

    /// <inheritdoc />
    public async Task<DeviceAvailabilityContractData> GetDeviceAvailability(
        DeviceAvailabilityRequestBody requestBody,
        CancellationToken ct = default)
    {
        // Posts the caller's DeviceAvailabilityRequestBody as given and deserializes the answer
        // into DeviceAvailabilityContractData.
        var operation = client
            .CreatePostOperation(options.BffUrlHost, DeviceAvailability, ct)
            .WithBody(requestBody);

        return await client.ExecuteAsync<DeviceAvailabilityContractData>(operation);
    }

    /// <inheritdoc />
    public async Task<MileageBudgetContractData> GetMileageBudget(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, MileageBudget, ct);

        return await client.ExecuteAsync<MileageBudgetContractData>(operation);
    }

    /// <inheritdoc />
    public async Task<ContractWithHttpMetadataWrapper<UserSubscriptionOverviewContractData>>
        GetUserSubscriptionOverview(CancellationToken ct = default)
    {
        // ExecuteWithMetadataAsync takes only the contract type; the wrapper type in the signature
        // comes from that call.
        var operation = client.CreateGetOperation(options.BffUrlHost, SubscriptionOverview, ct);

        return await client.ExecuteWithMetadataAsync<UserSubscriptionOverviewContractData>(operation);
    }

    /// <inheritdoc />
    public async Task SetRiddenDistance(
        RiddenDistanceRequestBody requestBody,
        CancellationToken ct = default)
    {
        // Posts the caller's body; the method returns no data, only completion.
        var operation = client
            .CreatePostOperation(options.BffUrlHost, RiddenDistance, ct)
            .WithBody(requestBody);

        await client.ExecuteAsync(operation);
    }
}
