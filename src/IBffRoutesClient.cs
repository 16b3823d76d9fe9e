namespace SoldeTia.Bff.Client;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;
using SoldeTia.Bff.Model.Response.RouteSegments;

/// <summary>
/// Routes, route collections, tags, ratings, partners, leaderboards and segments.
/// </summary>
public interface IBffRoutesClient
{
    /// <summary>Returns the routes with the given ids, joined in one string.</summary>
    Task<IList<RouteContractData>> GetRoutesAsync(string routeIds, CancellationToken ct = default);

    /// <summary>Returns one route with its detail.</summary>
    Task<RouteDetailContractData> GetRouteDetailAsync(string routeId, CancellationToken ct = default);

    /// <summary>Searches routes; a null filter is left out of the query.</summary>
    Task<SearchWrapperContractData> SearchRoutesAsync(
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
        CancellationToken ct = default);

    /// <summary>Returns the global route collections.</summary>
    Task<IList<RouteCollectionContractData>> GetGlobalRouteCollectionsAsync(CancellationToken ct = default);

    /// <summary>Returns the user's route collections.</summary>
    Task<IList<RouteCollectionContractData>> GetRouteCollectionsAsync(CancellationToken ct = default);

    /// <summary>Returns one route collection with a page of its routes.</summary>
    Task<RouteCollectionDetailContractData> GetRouteCollectionDetailAsync(
        string collectionSlug,
        int? offset,
        int? limit,
        string sort,
        string order,
        CancellationToken ct = default);

    /// <summary>Adds a route to a collection and returns the collection.</summary>
    Task<RouteCollectionDetailContractData> AddRouteToCollectionAsync(
        string collectionSlug,
        string routeId,
        CancellationToken ct = default);

    /// <summary>Removes a route from a collection and returns the collection.</summary>
    Task<RouteCollectionDetailContractData> RemoveRouteFromCollectionAsync(
        string collectionSlug,
        string routeId,
        CancellationToken ct = default);

    /// <summary>Returns the route tags.</summary>
    Task<List<TagsContractData>> GetRouteTagsAsync(CancellationToken ct = default);

    /// <summary>Rates a route.</summary>
    Task RateRouteAsync(string routeId, int rating, CancellationToken ct = default);

    /// <summary>Returns the virtual partners for a route.</summary>
    Task<VirtualPartnersContractData> GetVirtualPartnersAsync(
        int routeId,
        string username,
        bool friendsOnly,
        double? wkg = null,
        int? limit = null,
        int? offset = null,
        CancellationToken ct = default);

    /// <summary>Returns a route's splits leaderboard.</summary>
    Task<RouteSplitResultContractData[]> GetRouteSplitsLeaderboardAsync(
        string routeId,
        CancellationToken ct = default);

    /// <summary>Returns a route's segments for the given bike and rider.</summary>
    Task<List<RouteSegmentContractData>> GetRouteSegmentsAsync(
        string routeId,
        string bikeType,
        double userWeight,
        double userFtp,
        CancellationToken ct = default);

    /// <summary>Returns the expected result on a segment.</summary>
    Task<RouteSegmentExpectedResultContractData> GetRouteSegmentExpectedResultAsync(
        string segmentId,
        double timeOnSegment,
        bool includeLeaderboard = false,
        CancellationToken ct = default);

    /// <summary>Returns a page of the user's segment trophies.</summary>
    Task<List<RouteSegmentTrophyContractData>> GetRouteSegmentsTrophiesAsync(
        int? offset,
        int? limit,
        CancellationToken ct = default);

    /// <summary>Returns a route's pace partner for the given bike and rider.</summary>
    Task<PacePartnerContractData> GetPacePartnerDataAsync(
        string routeId,
        string bikeType,
        double userWeight,
        CancellationToken ct = default);
}
