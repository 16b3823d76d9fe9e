/*
 * Wraps the user endpoints of the BFF service: profile and detail, a string data store, zones and
 * FTP, status and device history reports, statistics, and lookup of other users. Each method
 * builds an operation on the injected IClient against options.BffUrlHost and runs it through the
 * same client. The search and lookup-by-uid methods check their input first and throw before
 * building any request. GetUserStatisticsAsync returns its contract inside a
 * ContractWithHttpMetadataWrapper from ExecuteWithMetadataAsync.
 */
namespace SoldeTia.Bff.Client.Common;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Requests;
using SoldeTia.Bff.Model.Response;
using SoldeTia.Bff.Model.Response.UserStatistics;

public class BffUserClient : IBffUserClient
{
    /// <summary>
    /// Unlike the constants below, this path has no leading '/'; joining it with BffUrlHost is left
    /// to the Create*Operation methods.
    /// </summary>
    private const string UserSegmentationProfile = "user/segmentation/profile";

    /// <summary>
    /// The data store is read and written as a raw string.
    /// </summary>
    private const string GetDataStore = "/user/datastore/get";
    private const string UpdateDataStore = "/user/datastore/update";

    /// <summary>
    /// Shared by GetUserAsync (GET) and UpdateUserAsync (POST), so only the HTTP method tells them
    /// apart.
    /// </summary>
    private const string User = "/user";

    private const string GetUserZones = "/user/zones";
    private const string GetUserEstimatedFtp = "/user/estimated-ftp";
    private const string ResetUserFtp = "/user/reset-ftp";

    private const string UserStatusChangedEndpoint = "/user/status-changed";
    private const string UserDeviceHistoryEndpoint = "/user/device-history";

    private const string UserStatistics = "/user/statistics";

    private const string SearchUsers = "/user/search";
    private const string GetUserByUid = "/user/{0}";

    private readonly IClient client;
    private readonly BffClientOptions options;

    internal BffUserClient(IClient client, BffClientOptions options)
    {
        this.options = options;
        this.client = client;
    }

    /// <inheritdoc />
    public async Task<UserSegmentationProfileType> GetUserSegmentationProfileAsync(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, UserSegmentationProfile, ct);

        return await client.ExecuteAsync<UserSegmentationProfileType>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<string> GetUserDataStoreAsync(CancellationToken ct = default)
    {
        // The response is deserialized as a string, not a typed contract.
        var operation = client.CreateGetOperation(options.BffUrlHost, GetDataStore, ct);

        return await client.ExecuteAsync<string>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<string> UpdateUserDataStoreAsync(string data, CancellationToken ct = default)
    {
        // The caller's string is sent as the body, and the server's reply is returned as a string.
        var operation = client.CreatePostOperation(options.BffUrlHost, UpdateDataStore, ct);
        operation.WithBody(data);
        return await client.ExecuteAsync<string>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<UserDetailContractData> GetUserAsync(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, User, ct);

        return await client.ExecuteAsync<UserDetailContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<AllUserZonesContractData> GetUserZonesAsync(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, GetUserZones, ct);

        return await client.ExecuteAsync<AllUserZonesContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<UserDetailContractData> UpdateUserAsync(UserDetailUpdateContractData data, CancellationToken ct = default)
    {
        var operation = client.CreatePostOperation(options.BffUrlHost, User, ct);
        // The update is wrapped in UpdateUserDetailRequestBody under UserDetail, so the body is
        // that wrapper, not the bare update data.
        operation.WithBody(new UpdateUserDetailRequestBody()
        {
            UserDetail = data,
        });

        return await client.ExecuteAsync<UserDetailContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<UserEstimatedFtpContractData> GetUserEstimatedFtpAsync(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, GetUserEstimatedFtp, ct);

        return await client.ExecuteAsync<UserEstimatedFtpContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task ResetUserFtpAsync(CancellationToken ct = default)
    {
        // A POST with no body; the caller gets only completion.
        var operation = client.CreatePostOperation(options.BffUrlHost, ResetUserFtp, ct);

        await client.ExecuteAsync(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task SendUserStatusChangedAsync(
        UserStatusChangedRequestBody requestBody,
        CancellationToken ct = default)
    {
        var operation = client
            .CreatePostOperation(options.BffUrlHost, UserStatusChangedEndpoint, ct)
            .WithBody(requestBody);

        await client.ExecuteAsync(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task UpdateUserDeviceHistoryAsync(
        DeviceAvailabilityRequestBody requestBody,
        CancellationToken ct = default)
    {
        // Uses DeviceAvailabilityRequestBody, the same request type that
        // BffSubscriptionClient.GetDeviceAvailability posts.
        var operation = client
            .CreatePostOperation(options.BffUrlHost, UserDeviceHistoryEndpoint, ct)
            .WithBody(requestBody);

        await client.ExecuteAsync(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<ContractWithHttpMetadataWrapper<UserStatisticsContractData>> GetUserStatisticsAsync(
        CancellationToken ct = default)
    {
        // ExecuteWithMetadataAsync returns the statistics inside a
        // ContractWithHttpMetadataWrapper, not as the bare contract.
        var operation = client.CreateGetOperation(options.BffUrlHost, UserStatistics, ct);

        return await client.ExecuteWithMetadataAsync<UserStatisticsContractData>(operation);
    }

    /// <inheritdoc />
    public async Task<List<PublicUserContractData>> SearchUsersAsync(string username, CancellationToken ct = default)
    {
        // Rejects null, "" and whitespace-only names. Because the method is async, the
        // ArgumentException is carried by the returned Task rather than thrown at the call site.
        if (string.IsNullOrWhiteSpace(username))
        {
            throw new ArgumentException("Username cannot be empty.", nameof(username));
        }

        var operation = client
            .CreateGetOperation(options.BffUrlHost, SearchUsers, ct)
            .WithQuery("username", username);

        return await client.ExecuteAsync<List<PublicUserContractData>>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<PublicUserContractData> GetUserByUidAsync(string firebaseUid, CancellationToken ct = default)
    {
        // Same check as SearchUsersAsync, raised through the returned Task before any request is
        // built.
        if (string.IsNullOrWhiteSpace(firebaseUid))
        {
            throw new ArgumentException("Firebase UID cannot be empty.", nameof(firebaseUid));
        }

        // The uid fills {0}, e.g. "abc" gives "/user/abc".
        var operation = client.CreateGetOperation(options.BffUrlHost, string.Format(GetUserByUid, firebaseUid), ct);

        return await client.ExecuteAsync<PublicUserContractData>(operation).ConfigureAwait(false);
    }
}
