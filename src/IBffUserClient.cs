namespace SoldeTia.Bff.Client;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Requests;
using SoldeTia.Bff.Model.Response;
using SoldeTia.Bff.Model.Response.UserStatistics;

/// <summary>
/// User profile, data store, zones, FTP, statistics and search.
/// </summary>
public interface IBffUserClient
{
    /// <summary>Returns the user's segmentation profile.</summary>
    Task<UserSegmentationProfileType> GetUserSegmentationProfileAsync(CancellationToken ct = default);

    /// <summary>Returns the user's data store.</summary>
    Task<string> GetUserDataStoreAsync(CancellationToken ct = default);

    /// <summary>Replaces the user's data store with the given JSON.</summary>
    Task<string> UpdateUserDataStoreAsync(string data, CancellationToken ct = default);

    /// <summary>Returns the user's details.</summary>
    Task<UserDetailContractData> GetUserAsync(CancellationToken ct = default);

    /// <summary>Returns the user's power and heart rate zones.</summary>
    Task<AllUserZonesContractData> GetUserZonesAsync(CancellationToken ct = default);

    /// <summary>Updates the user's details and returns them.</summary>
    Task<UserDetailContractData> UpdateUserAsync(UserDetailUpdateContractData data, CancellationToken ct = default);

    /// <summary>Returns the user's estimated FTP.</summary>
    Task<UserEstimatedFtpContractData> GetUserEstimatedFtpAsync(CancellationToken ct = default);

    /// <summary>Resets the user's FTP.</summary>
    Task ResetUserFtpAsync(CancellationToken ct = default);

    /// <summary>Tells the backend the user's status changed.</summary>
    Task SendUserStatusChangedAsync(
        UserStatusChangedRequestBody requestBody,
        CancellationToken ct = default);

    /// <summary>Records a device in the user's device history.</summary>
    Task UpdateUserDeviceHistoryAsync(
        DeviceAvailabilityRequestBody requestBody,
        CancellationToken ct = default);

    /// <summary>Returns the user's statistics with the answer's HTTP metadata.</summary>
    Task<ContractWithHttpMetadataWrapper<UserStatisticsContractData>> GetUserStatisticsAsync(
        CancellationToken ct = default);

    /// <summary>Searches users by name; an empty name throws ArgumentException.</summary>
    Task<List<PublicUserContractData>> SearchUsersAsync(string username, CancellationToken ct = default);

    /// <summary>Returns a user by UID; an empty UID throws ArgumentException.</summary>
    Task<PublicUserContractData> GetUserByUidAsync(string firebaseUid, CancellationToken ct = default);
}
