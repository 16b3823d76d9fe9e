/*
 * Wraps the route endpoints of the BFF service. Every method asks the injected IClient for one
 * operation against options.BffUrlHost, adds path values, query values or a body, then gives the
 * operation back to the same IClient to run and deserialize. Most paths are private constants
 * whose {0} placeholder is filled by string.Format from an id argument. The class keeps no state
 * of its own beyond the two readonly references set in the constructor, so it imposes no order on
 * calls. Reads use GET, while changes to collection membership and ratings use POST or DELETE.
 */
namespace SoldeTia.Bff.Client.Common;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;
using SoldeTia.Bff.Model.Response.RouteSegments;

public class BffRoutesClient : IBffRoutesClient
{
    private const string RoutesEndpoint = "routes";
    /// <summary>
    /// string.Format fills {0} with the route id, e.g. routeId "42" gives "routes/42".
    /// </summary>
    private const string RouteDetail = "routes/{0}";
    private const string SearchRoutes = "routes/search";
    private const string GlobalRouteCollections = "routes/collections/global";
    private const string RouteCollections = "routes/collections";
    private const string RouteCollectionDetail = "routes/collections/{0}";
    private const string RouteTagsEndpoint = "routes/tags";
    /// <summary>
    /// {0} takes the int routeId from GetVirtualPartnersAsync, e.g. 7 gives
    /// "routes/7/virtual-partners-new".
    /// </summary>
    private const string VirtualPartnersEndpoint = "routes/{0}/virtual-partners-new";
    private const string RouteSplitsLeaderboard = "routes/leaderboard/{0}";
    private const string RouteSegmentsEndpoint = "routes/{0}/segments";
    /// <summary>
    /// {0} is a segment id, not a route id, e.g. "s1" gives "routes/segments/s1/expected-result".
    /// </summary>
    private const string RouteSegmentExpectedResultEndpoint = "routes/segments/{0}/expected-result";
    private const string SegmentTrophiesEndpoint = "routes/segments/trophies";
    private const string PacePartnerEndpoint = "routes/{0}/pace-partner";
    /// <summary>
    /// Shared query names, so offset and limit are spelled the same in the search, collection
    /// detail, virtual partner and trophy requests.
    /// </summary>
    private const string LimitQueryParamName = "limit";
    private const string OffsetQueryParamName = "offset";

    /// <summary>
    /// Builds and runs every request; this class only composes the operations it runs.
    /// </summary>
    private readonly IClient client;
    /// <summary>
    /// Supplies BffUrlHost, the host that every operation in this class targets.
    /// </summary>
    private readonly BffClientOptions options;

    /// <summary>
    /// Internal, so instances come only from code in this assembly; both arguments are stored as
    /// given, with no null checks.
    /// </summary>
    internal BffRoutesClient(IClient client, BffClientOptions options)
    {
        this.options = options;
        this.client = client;
    }

    /// <inheritdoc />
    public async Task<IList<RouteContractData>> GetRoutesAsync(string routeIds, CancellationToken ct = default)
    {
        // routeIds goes out as a single query value named routeIds; this method neither splits nor
        // checks it.
        var operation = client
            .CreateGetOperation(options.BffUrlHost, RoutesEndpoint, ct)
            .WithQuery("routeIds", routeIds);

        // The body is deserialized as a List and returned through the IList return type.
        return await client.ExecuteAsync<List<RouteContractData>>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<RouteDetailContractData> GetRouteDetailAsync(string routeId, CancellationToken ct = default)
    {
        // The id goes into the path as given, e.g. "7" gives "routes/7".
        var operation = client.CreateGetOperation(options.BffUrlHost, string.Format(RouteDetail, routeId), ct);

        return await client.ExecuteAsync<RouteDetailContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<SearchWrapperContractData> SearchRoutesAsync(
        string searchQuery,
        int? minDistance,
        int? maxDistance,
        int? minAscended,
        int? maxAscended,
        int? minEta,
        int? maxEta,
        int? minMaxSlope,
        int? maxMaxSlope,
        int? minAvgSlope,
        int? maxAvgSlope,
        double? minLatitude,
        double? maxLatitude,
        double? minLongitude,
        double? maxLongitude,
        string createdBy,
        string countries,
        string routeTags,
        bool multiLapOnly,
        string inCollectionSlug,
        string contentSource,
        bool includeFriendsRoutes,
        bool includeMyRoutes,
        bool includeNonArRoutes,
        bool searchForWorkout,
        int? offset,
        int? limit,
        string sort,
        string order,
        CancellationToken ct = default)
    {
        // Every filter is passed to WithQuery whether or not it has a value, so WithQuery alone
        // decides whether a null filter shows up in the URL. The bool filters can't be null, so
        // each call gives them a value.
        var operation = client
            .CreateGetOperation(options.BffUrlHost, SearchRoutes, ct)
            .WithQuery("searchQuery", searchQuery)
            .WithQuery("minDistance", minDistance)
            .WithQuery("maxDistance", maxDistance)
            .WithQuery("minAscended", minAscended)
            .WithQuery("maxAscended", maxAscended)
            .WithQuery("minEta", minEta)
            .WithQuery("maxEta", maxEta)
            .WithQuery("minMaxSlope", minMaxSlope)
            .WithQuery("maxMaxSlope", maxMaxSlope)
            .WithQuery("minAvgSlope", minAvgSlope)
            .WithQuery("maxAvgSlope", maxAvgSlope)
            .WithQuery("minLatitude", minLatitude)
            .WithQuery("maxLatitude", maxLatitude)
            .WithQuery("minLongitude", minLongitude)
            .WithQuery("maxLongitude", maxLongitude)
            .WithQuery("createdBy", createdBy)
            .WithQuery("countries", countries)
            .WithQuery("routeTags", routeTags)
            .WithQuery("multiLapOnly", multiLapOnly)
            .WithQuery("inCollectionSlug", inCollectionSlug)
            .WithQuery("contentSource", contentSource)
            .WithQuery("includeFriendsRoutes", includeFriendsRoutes)
            .WithQuery("includeMyRoutes", includeMyRoutes)
            .WithQuery("includeNonArRoutes", includeNonArRoutes)
            .WithQuery("searchForWorkout", searchForWorkout)
            .WithQuery(OffsetQueryParamName, offset)
            .WithQuery(LimitQueryParamName, limit)
            .WithQuery("sort", sort)
            .WithQuery("order", order);

        // One wrapper object holds the search response, not a bare list.
        return await client.ExecuteAsync<SearchWrapperContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<IList<RouteCollectionContractData>> GetGlobalRouteCollectionsAsync(CancellationToken ct = default)
    {
        // Same result type as GetRouteCollectionsAsync; only the path differs
        // ("routes/collections/global" against "routes/collections").
        var operation = client.CreateGetOperation(options.BffUrlHost, GlobalRouteCollections, ct);

        return await client.ExecuteAsync<List<RouteCollectionContractData>>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<IList<RouteCollectionContractData>> GetRouteCollectionsAsync(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, RouteCollections, ct);

        return await client.ExecuteAsync<List<RouteCollectionContractData>>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<RouteCollectionDetailContractData> GetRouteCollectionDetailAsync(
        string collectionSlug,
        int? offset,
        int? limit,
        string sort,
        string order,
        CancellationToken ct = default)
    {
        // The slug names the collection in the path; the paging and sort values apply to that
        // collection's detail.
        var operation = client
            .CreateGetOperation(options.BffUrlHost, string.Format(RouteCollectionDetail, collectionSlug), ct)
            .WithQuery(OffsetQueryParamName, offset)
            .WithQuery(LimitQueryParamName, limit)
            .WithQuery("sort", sort)
            .WithQuery("order", order);

        return await client.ExecuteAsync<RouteCollectionDetailContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<RouteCollectionDetailContractData> AddRouteToCollectionAsync(
        string collectionSlug,
        string routeId,
        CancellationToken ct = default)
    {
        // Uses the same path as GetRouteCollectionDetailAsync. A POST with the id wrapped in
        // RouteIdBody adds the route, and the updated collection detail comes back.
        var operation = client
            .CreatePostOperation(options.BffUrlHost, string.Format(RouteCollectionDetail, collectionSlug), ct)
            .WithBody(new RouteIdBody<string>(routeId));

        return await client.ExecuteAsync<RouteCollectionDetailContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<RouteCollectionDetailContractData> RemoveRouteFromCollectionAsync(
        string collectionSlug,
        string routeId,
        CancellationToken ct = default)
    {
        // Same path and RouteIdBody as the add call, but DELETE, so the HTTP method alone tells
        // adding from removing.
        var operation = client
            .CreateDeleteOperation(options.BffUrlHost, string.Format(RouteCollectionDetail, collectionSlug), ct)
            .WithBody(new RouteIdBody<string>(routeId));

        return await client.ExecuteAsync<RouteCollectionDetailContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<List<TagsContractData>> GetRouteTagsAsync(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, RouteTagsEndpoint, ct);

        return await client.ExecuteAsync<List<TagsContractData>>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task RateRouteAsync(string routeId, int rating, CancellationToken ct = default)
    {
        // The path is interpolated, not taken from a constant, e.g. routeId "42" and rating 4 send
        // RatingBody holding 4 to "routes/42/rate".
        var operation = client
            .CreatePostOperation(options.BffUrlHost, $"routes/{routeId}/rate", ct)
            .WithBody(new RatingBody<int>(rating));

        // Non-generic ExecuteAsync: the caller gets no result, only completion of the task.
        await client.ExecuteAsync(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<VirtualPartnersContractData> GetVirtualPartnersAsync(
        int routeId,
        string username,
        bool friendsOnly,
        double? wkg = null,
        int? limit = null,
        int? offset = null,
        CancellationToken ct = default)
    {
        // friendsOnly is always added. limit and offset go to WithQuery even when null, unlike
        // username and wkg below.
        var operation = client
            .CreateGetOperation(options.BffUrlHost, string.Format(VirtualPartnersEndpoint, routeId), ct)
            .WithQuery("friendsOnly", friendsOnly)
            .WithQuery(LimitQueryParamName, limit)
            .WithQuery(OffsetQueryParamName, offset);

        // username is added only when it is neither null nor "", so both leave it out of the
        // query.
        if (!string.IsNullOrEmpty(username))
        {
            // The operation is reassigned with WithQuery's return value before the next optional
            // step.
            operation = operation.WithQuery("username", username);
        }

        // wkg is added only when it has a value, so a null leaves the parameter out entirely.
        if (wkg != null)
        {
            operation = operation.WithQuery("wkg", wkg);
        }

        return await client.ExecuteAsync<VirtualPartnersContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<RouteSplitResultContractData[]> GetRouteSplitsLeaderboardAsync(
        string routeId,
        CancellationToken ct = default)
    {
        // The response is deserialized straight into an array, not a list.
        var operation = client.CreateGetOperation(options.BffUrlHost, string.Format(RouteSplitsLeaderboard, routeId), ct);

        return await client.ExecuteAsync<RouteSplitResultContractData[]>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<List<RouteSegmentContractData>> GetRouteSegmentsAsync(
        string routeId,
        string bikeType,
        double userWeight,
        double userFtp,
        CancellationToken ct = default)
    {
        // The rider's bike type, weight and FTP go as query values next to the route id in the
        // path, so the result depends on all four.
        var operation = client
            .CreateGetOperation(options.BffUrlHost, string.Format(RouteSegmentsEndpoint, routeId), ct)
            .WithQuery("bikeType", bikeType)
            .WithQuery("userWeight", userWeight)
            .WithQuery("userFtp", userFtp);

        return await client.ExecuteAsync<List<RouteSegmentContractData>>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<RouteSegmentExpectedResultContractData> GetRouteSegmentExpectedResultAsync(
        string segmentId,
        double timeOnSegment,
        bool includeLeaderboard = false,
        CancellationToken ct = default)
    {
        // timeOnSegment is formatted with the invariant culture so the decimal separator is always
        // a period, e.g. 12.5 becomes "12.5" even where the current culture would write "12,5".
        // includeLeaderboard defaults to false and is always passed.
        var operation = client
            .CreateGetOperation(options.BffUrlHost, string.Format(RouteSegmentExpectedResultEndpoint, segmentId), ct)
            .WithQuery("timeOnSegment", timeOnSegment.ToString(System.Globalization.CultureInfo.InvariantCulture))
            .WithQuery("includeLeaderboard", includeLeaderboard);

        return await client.ExecuteAsync<RouteSegmentExpectedResultContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<List<RouteSegmentTrophyContractData>> GetRouteSegmentsTrophiesAsync(
        int? offset,
        int? limit,
        CancellationToken ct = default)
    {
        // This request has no route id; only paging values are sent.
        var operation = client
            .CreateGetOperation(options.BffUrlHost, SegmentTrophiesEndpoint, ct)
            .WithQuery(LimitQueryParamName, limit)
            .WithQuery(OffsetQueryParamName, offset);

        return await client.ExecuteAsync<List<RouteSegmentTrophyContractData>>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<PacePartnerContractData> GetPacePartnerDataAsync(
        string routeId,
        string bikeType,
        double userWeight,
        CancellationToken ct = default)
    {
        // Like GetRouteSegmentsAsync, but without userFtp; only bike type and weight go with the
        // route id.
        var operation = client
            .CreateGetOperation(options.BffUrlHost, string.Format(PacePartnerEndpoint, routeId), ct)
            .WithQuery("bikeType", bikeType)
            .WithQuery("userWeight", userWeight);

        return await client.ExecuteAsync<PacePartnerContractData>(operation).ConfigureAwait(false);
    }
}
