namespace SoldeTia.Bff.Client;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Requests;
using SoldeTia.Bff.Model.Response;
using SoldeTia.Bff.Model.Response.Subscription;

/// <summary>
/// Daily pass, mileage budget, device availability and subscription overview.
/// </summary>
public interface IBffSubscriptionClient
{
    /// <summary>Returns the user's daily pass.</summary>
    Task<DailyPassContractData> GetDailyPassOverview(CancellationToken ct = default);

    /// <summary>Returns whether the device in the body may be used.</summary>
    Task<DeviceAvailabilityContractData> GetDeviceAvailability(
        DeviceAvailabilityRequestBody requestBody,
        CancellationToken ct = default);

    /// <summary>Returns the user's mileage budget.</summary>
    Task<MileageBudgetContractData> GetMileageBudget(CancellationToken ct = default);

    /// <summary>Returns the subscription overview with the answer's HTTP metadata.</summary>
    Task<ContractWithHttpMetadataWrapper<UserSubscriptionOverviewContractData>>
        GetUserSubscriptionOverview(CancellationToken ct = default);

    /// <summary>Records the distance ridden.</summary>
    Task SetRiddenDistance(
        RiddenDistanceRequestBody requestBody,
        CancellationToken ct = default);
}
