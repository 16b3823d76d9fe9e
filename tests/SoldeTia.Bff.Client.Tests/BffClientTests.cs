/*
 * Drives BffClient over an HttpClient whose handler records every request and answers with the
 * JSON the test sets, while a list logger keeps each log message. The table-driven theory checks,
 * per call, the method and absolute URI, the JSON body and that the typed result serializes back
 * to the answer JSON. The facts cover count-based log lines, results that carry status and
 * headers, joining the host to paths, query formatting under a comma-decimal culture, failing
 * statuses and argument checks that stop a request. Set the handler's Answer and Status before the
 * call they apply to.
 */
namespace SoldeTia.Bff.Client.Tests;

using System.Globalization;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using SoldeTia.Bff.Model.Requests;
using Xunit;

/// <summary>Each call through BffClient as a caller creates it, then the rules the calls rest on.</summary>
public class BffClientTests
{
    private const string Host = "http://bff.test";

    /// <summary>
    /// Web defaults write camelCase names, and WhenWritingDefault drops properties left at null, 0
    /// or false. A typed result therefore serializes to only the fields the answer had, so an
    /// answer in the table can't hold a value equal to its type's default without vanishing from
    /// the typed side.
    /// </summary>
    private static readonly JsonSerializerOptions ResultJson =
        new(JsonSerializerDefaults.Web) { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingDefault };

    /// <summary>
    /// xUnit makes a new instance for each test, so the recorded requests and the logged messages
    /// start empty every time.
    /// </summary>
    private readonly RecordingHandler handler = new();
    private readonly ListLogger logger = new();

    /// <summary>
    /// Every client a test creates shares this handler and logger, so requests and messages from
    /// several clients pile up in one list, as the avatar-parts test relies on.
    /// </summary>
    private BffClient Create(string host = Host) =>
        new(new HttpClient(handler), new BffClientOptions { BffUrlHost = host, Logger = logger });

    /// <summary>Request sent, JSON body sent, JSON answered (and expected back, typed), the call.</summary>
    public static TheoryData<string, string, string, Func<BffClient, Task>> Calls => new()
    {
        // 3. routes by ids and one route's detail
        { "GET routes?routeIds=1%2C2", null, """[{"id":1,"name":"Alp"}]""", b => b.Routes.GetRoutesAsync("1,2") },
        { "GET routes/12", null, """{"id":12,"distance":8.5,"description":"Steep"}""", b => b.Routes.GetRouteDetailAsync("12") },
        // 4. route search: every filter given is sent, null ones are left out
        {
            "GET routes/search?searchQuery=hill%20climb&minDistance=10&maxEta=60&minLatitude=45.5&countries=FR&multiLapOnly=false"
                + "&includeFriendsRoutes=true&includeMyRoutes=false&includeNonArRoutes=true&searchForWorkout=false&offset=0&limit=20&sort=name",
            null, """{"routes":[{"id":3}],"total":1}""",
            b => b.Routes.SearchRoutesAsync("hill climb", 10, null, null, null, null, 60, null, null, null, null, 45.5, null, null, null,
                null, "FR", null, false, null, null, true, false, true, false, 0, 20, "name", null)
        },
        // 5. route collections
        { "GET routes/collections/global", null, """[{"slug":"alps","name":"Alps"}]""", b => b.Routes.GetGlobalRouteCollectionsAsync() },
        { "GET routes/collections", null, """[{"slug":"mine"}]""", b => b.Routes.GetRouteCollectionsAsync() },
        { "GET routes/collections/alps?offset=20&limit=10&sort=name", null, """{"slug":"alps","routes":[{"id":1}]}""", b => b.Routes.GetRouteCollectionDetailAsync("alps", 20, 10, "name", null) },
        { "POST routes/collections/alps", """{"routeId":"12"}""", """{"slug":"alps"}""", b => b.Routes.AddRouteToCollectionAsync("alps", "12") },
        { "DELETE routes/collections/alps", """{"routeId":"12"}""", """{"name":"Alps"}""", b => b.Routes.RemoveRouteFromCollectionAsync("alps", "12") },
        // 6. route tags, 7. rating
        { "GET routes/tags", null, """[{"id":1,"name":"Flat"}]""", b => b.Routes.GetRouteTagsAsync() },
        { "POST routes/12/rate", """{"rating":4}""", null, b => b.Routes.RateRouteAsync("12", 4) },
        // 8. virtual partners with username and wkg
        { "GET routes/9/virtual-partners-new?friendsOnly=true&limit=5&offset=0&username=ann&wkg=3", null, """{"partners":[{"username":"bob"}]}""", b => b.Routes.GetVirtualPartnersAsync(9, "ann", true, 3, 5, 0) },
        // 9. splits leaderboard, 10. segments, 11. pace partner
        { "GET routes/leaderboard/12", null, """[{"username":"ann","time":61.5}]""", b => b.Routes.GetRouteSplitsLeaderboardAsync("12") },
        { "GET routes/12/segments?bikeType=road&userWeight=70&userFtp=250", null, """[{"id":"s1","distance":1.2}]""", b => b.Routes.GetRouteSegmentsAsync("12", "road", 70, 250) },
        { "GET routes/segments/s1/expected-result?timeOnSegment=90.5&includeLeaderboard=true", null, """{"expectedTime":88,"leaderboard":[{"username":"ann"}]}""", b => b.Routes.GetRouteSegmentExpectedResultAsync("s1", 90.5, true) },
        { "GET routes/segments/trophies?limit=10&offset=0", null, """[{"segmentId":"s1","name":"KOM"}]""", b => b.Routes.GetRouteSegmentsTrophiesAsync(0, 10) },
        { "GET routes/12/pace-partner?bikeType=road&userWeight=70", null, """{"name":"Pacer","time":600}""", b => b.Routes.GetPacePartnerDataAsync("12", "road", 70) },
        // 12. spotlight
        { "GET spotlight", null, """{"id":"sp","title":"Now"}""", b => b.Spotlight.GetSpotlightDataAsync() },
        { "GET spotlight/swimlane-static", null, """{"title":"Top","tiles":[{"id":"t"}]}""", b => b.Spotlight.GetSpotlightSwimlaneDataAsync() },
        { "GET spotlight/workouts", null, """[{"id":1,"name":"Z2"}]""", b => b.Spotlight.GetSpotlightWorkoutsAsync() },
        { "GET spotlight/routes", null, """[{"id":2,"ascended":300}]""", b => b.Spotlight.GetSpotlightRoutesAsync() },
        { "GET spotlight/training-plans", null, """[{"id":3}]""", b => b.Spotlight.GetSpotlightTrainingPlansAsync() },
        { "GET spotlight/challenges", null, """[{"id":4}]""", b => b.Spotlight.GetSpotlightChallengesAsync() },
        { "GET spotlight/events", null, """[{"id":5}]""", b => b.Spotlight.GetSpotlightEventsAsync() },
        { "GET spotlight/rewards", null, """[{"id":"r","name":"Jersey"}]""", b => b.Spotlight.GetSpotlightRewardsAsync() },
        // 13. subscription (the overview is in the metadata test)
        { "GET subscription/daily-pass", null, """{"isActive":true}""", b => b.Subscription.GetDailyPassOverview() },
        { "GET subscription/mileage-budget", null, """{"budget":100,"riddenDistance":12.5}""", b => b.Subscription.GetMileageBudget() },
        { "POST subscription/device-availability", """{"deviceId":"d1"}""", """{"isAvailable":true}""", b => b.Subscription.GetDeviceAvailability(new DeviceAvailabilityRequestBody { DeviceId = "d1" }) },
        { "POST subscription/ridden-distance", """{"distance":12.5}""", null, b => b.Subscription.SetRiddenDistance(new RiddenDistanceRequestBody { Distance = 12.5 }) },
        // 14. terms of service
        { "GET terms-of-service/latest-consent-overview", null, """{"version":"2","isConfirmed":true}""", b => b.TermsOfService.ConsentOverview() },
        { "PUT terms-of-service/consents/confirm", """{"version":"2"}""", null, b => b.TermsOfService.ConfirmConsent(new ConfirmConsentRequestBody { Version = "2" }) },
        // 15. training calendar, 16. training plans
        { "GET training-calendar/planned-entries", null, """{"entries":[{"id":1}]}""", b => b.TrainingCalendar.GetCurrentDayPlannedEntries() },
        { "GET training-plans?offset=0&limit=10&hoursPerWeek=4", null, """[{"id":3,"name":"Base"}]""", b => b.TrainingPlans.GetTrainingPlansAsync(0, 10, "", "4") },
        { "GET training-plans?offset=0&limit=10&tagIds=1%2C2", null, """[{"id":3}]""", b => b.TrainingPlans.GetTrainingPlansAsync(0, 10, "1,2", " ") },
        { "GET training-plans/3", null, """{"id":3,"isRegistered":true}""", b => b.TrainingPlans.GetTrainingPlanDetailAsync(3) },
        { "POST training-plans/3/register", null, """{"id":3,"isRegistered":true}""", b => b.TrainingPlans.RegisterToTrainingPlanAsync(3) },
        { "POST training-plans/3/unregister", null, """{"id":3}""", b => b.TrainingPlans.UnregisterFromTrainingPlanAsync(3) },
        { "GET training-plans/tags", null, """[{"id":7,"name":"Climb"}]""", b => b.TrainingPlans.GetTrainingPlanTagsAsync() },
        // 17. trial challenge, 18. tutorial ride
        { "GET trial-challenge/tasks", null, """{"tasks":[{"id":"t1","isCompleted":true}]}""", b => b.TrialChallenge.GetTasksAsync() },
        { "POST trial-challenge/task/t1/complete", null, null, b => b.TrialChallenge.SetTaskCompletedAsync("t1") },
        { "GET tutorial-ride", null, """{"routeId":12}""", b => b.TutorialRide.GetTutorialRideDataAsync() },
        // 19. user, 20. data store, 21. zones and FTP, 22. status and device history, 24. search and UID
        { "GET user", null, """{"firebaseUid":"u1","username":"ann","weight":70,"ftp":250}""", b => b.User.GetUserAsync() },
        { "POST user", """{"userDetail":{"username":"ann","weight":71,"ftp":null}}""", """{"weight":71}""", b => b.User.UpdateUserAsync(new UserDetailUpdateContractData { Username = "ann", Weight = 71 }) },
        { "GET user/segmentation/profile", null, "2", b => b.User.GetUserSegmentationProfileAsync() },
        { "POST user/datastore/update", """{"level":3}""", "\"ok\"", b => b.User.UpdateUserDataStoreAsync("""{"level":3}""") },
        { "GET user/datastore/get", null, "\"{}\"", b => b.User.GetUserDataStoreAsync() },
        { "GET user/zones", null, """{"powerZones":[100,200],"heartRateZones":[120]}""", b => b.User.GetUserZonesAsync() },
        { "GET user/estimated-ftp", null, """{"estimatedFtp":255.5}""", b => b.User.GetUserEstimatedFtpAsync() },
        { "POST user/reset-ftp", null, null, b => b.User.ResetUserFtpAsync() },
        { "POST user/status-changed", """{"status":"riding"}""", null, b => b.User.SendUserStatusChangedAsync(new UserStatusChangedRequestBody { Status = "riding" }) },
        { "POST user/device-history", """{"deviceId":"d1"}""", null, b => b.User.UpdateUserDeviceHistoryAsync(new DeviceAvailabilityRequestBody { DeviceId = "d1" }) },
        { "GET user/search?username=ann%20b", null, """[{"username":"ann b"}]""", b => b.User.SearchUsersAsync("ann b") },
        { "GET user/abc", null, """{"firebaseUid":"abc"}""", b => b.User.GetUserByUidAsync("abc") },
        // 25. wallet
        { "GET wallet/balance", null, """{"balance":10.5}""", b => b.Wallet.GetBalance() },
        { "POST wallet/charges/charge", """{"amount":5.5}""", """{"balance":5}""", b => b.Wallet.Charge(new ChargeRequestBody { Amount = 5.5m }) },
    };

    /// <summary>
    /// Runs once per table row: the request with one space between the method and the relative
    /// path, the expected JSON body or null, the answer JSON or null, and the call to make.
    /// </summary>
    [Theory]
    [MemberData(nameof(Calls))]
    public async Task EachCallSendsItsRequestAndReturnsTheTypedAnswer(string request, string body, string answer, Func<BffClient, Task> call)
    {
        // A null answer becomes empty content, for calls that read no body from the response.
        handler.Answer = answer ?? "";

        // The task is kept so its Result can be read after the await, because Func<BffClient,
        // Task> hides the result type.
        var task = call(Create());
        await task;

        // Fails if the call sent no request or more than one.
        var (sent, sentBody) = Assert.Single(handler.Requests);
        Assert.Equal(request.Replace(" ", $" {Host}/"), sent);
        // Bodies are compared as JSON trees, so property order and spacing don't matter; an
        // expected null means the request had no content at all. The update-user row expects
        // "ftp":null, so nulls must be written in that body. The sent body is the failure message.
        Assert.True(body == null ? sentBody == null : JsonNode.DeepEquals(JsonNode.Parse(body), JsonNode.Parse(sentBody)), sentBody);
        // Rows with a null answer are calls that return no value, such as rating a route, so there
        // is no result to check.
        if (answer != null)
        {
            // Reads Task<T>.Result by reflection; the task has completed, so this does not block.
            var result = task.GetType().GetProperty("Result").GetValue(task);
            // The runtime type is passed so every property of the actual result is written, not
            // only those of a declared type.
            var typed = JsonSerializer.SerializeToNode(result, result.GetType(), ResultJson);
            // Answers that are JSON strings, such as "\"{}\"" for the data store, must come back
            // as that same string; the typed JSON is the failure message.
            Assert.True(JsonNode.DeepEquals(JsonNode.Parse(answer), typed), typed?.ToJsonString());
        }
    }

    [Fact]
    public async Task AvatarPartsAreLoggedByCountAndANullAnswerComesBackNull()
    {
        // Two items, the second without a name, so the log should report 2.
        handler.Answer = """{"items":[{"id":"a","name":"Cap"},{"id":"b"}]}""";
        var parts = await Create().AvatarParts.GetAllAvatarPartsAsync();

        // The JSON literal null, which the call is expected to return as null rather than throw
        // on.
        handler.Answer = "null";
        var none = await Create().AvatarParts.GetAllAvatarPartsAsync();

        // Both requests are the same, so only the first is checked.
        Assert.Equal("GET http://bff.test/avatar-parts", handler.Requests[0].Request);
        Assert.Equal("Cap", parts.Items[0].Name);
        Assert.Null(none);
        // The null answer is still logged, with a count of 0, so the count must not assume a
        // non-null result.
        Assert.Equal(new[] { "All avatars parts loaded [ItemsCount: 2]", "All avatars parts loaded [ItemsCount: 0]" }, logger.Messages);
    }

    [Fact]
    public async Task FeaturedSwimlanesAreLoggedByRecordCount()
    {
        // One answer serves both calls, since the handler keeps it until changed.
        handler.Answer = """[{"id":"t1","title":"Ride"}]""";
        var bff = Create();

        var home = await bff.Featured.GetHomeFeaturedSwimlaneAsync();
        var workouts = await bff.Featured.GetWorkoutsFeaturedSwimlaneAsync();

        // Order matches the order of the awaited calls.
        Assert.Equal(
            new[] { "GET http://bff.test/featured/home/swimlane", "GET http://bff.test/featured/workouts/swimlane" },
            handler.Requests.Select(r => r.Request));
        Assert.Equal("Ride", home[0].Title);
        Assert.Equal("t1", workouts[0].Id);
        Assert.Equal(
            new[] { "Home featured swimlane request completed [Records: 1]", "Workouts featured swimlane request completed [Records: 1]" },
            logger.Messages);
    }

    /// <summary>
    /// Some calls wrap their result with the response status and headers rather than returning the
    /// data alone.
    /// </summary>
    [Fact]
    public async Task MetadataCallsCarryStatusCodeAndHeaders()
    {
        // 202 Accepted is still a success status, so the calls must not throw, and the status must
        // pass through unchanged.
        handler.Status = HttpStatusCode.Accepted;
        // One JSON answers both calls: the overview reads "status", the statistics read
        // "totalDistance", and each ignores the other field.
        handler.Answer = """{"status":"active","totalDistance":42.5}""";
        var bff = Create();

        var overview = await bff.Subscription.GetUserSubscriptionOverview();
        var statistics = await bff.User.GetUserStatisticsAsync();

        Assert.Equal("GET http://bff.test/subscription/overview", handler.Requests[0].Request);
        Assert.Equal("GET http://bff.test/user/statistics", handler.Requests[1].Request);
        Assert.Equal("active", overview.Data.Status);
        Assert.Equal(42.5, statistics.Data.TotalDistance);
        Assert.Equal(HttpStatusCode.Accepted, statistics.StatusCode);
        // The handler adds this header to every response, so it must reach the wrapped result.
        Assert.Equal("r1", Assert.Single(overview.Headers.GetValues("X-Request-Id")));
    }

    [Fact]
    public async Task HostAndPathAreJoinedWithOneSlash()
    {
        // A host with a path and a trailing slash; the expected URIs keep "/api" and show no
        // double slash.
        var bff = Create("http://bff.test/api/");

        await bff.User.ResetUserFtpAsync();
        await bff.Routes.RateRouteAsync("1", 5);

        Assert.Equal("POST http://bff.test/api/user/reset-ftp", handler.Requests[0].Request);
        Assert.Equal("POST http://bff.test/api/routes/1/rate", handler.Requests[1].Request);
    }

    [Fact]
    public async Task QueryLeavesNullsOutAndWritesBoolsAndNumbersInvariantly()
    {
        // Clones the invariant culture and sets "," as the decimal separator, so formatting with
        // the current culture would write 72.5 as "72,5" and fail the check.
        var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        culture.NumberFormat.NumberDecimalSeparator = ",";
        CultureInfo.CurrentCulture = culture;

        // The expected query holds only friendsOnly and wkg, so the empty username and the
        // arguments left out add no parameters, and the bool is written in lowercase as "false".
        await Create().Routes.GetVirtualPartnersAsync(9, "", false, 72.5);

        Assert.Equal("GET http://bff.test/routes/9/virtual-partners-new?friendsOnly=false&wkg=72.5", handler.Requests[0].Request);
    }

    [Fact]
    public async Task AFailingStatusThrows()
    {
        // A 500 answer must surface as HttpRequestException instead of a parsed result.
        handler.Status = HttpStatusCode.InternalServerError;

        await Assert.ThrowsAsync<HttpRequestException>(() => Create().Wallet.GetBalance());
    }

    /// <summary>
    /// Both the empty string and a lone space count as blank.
    /// </summary>
    [Fact]
    public async Task BlankUsernameOrUidThrowsAndSendsNothing()
    {
        var bff = Create();

        await Assert.ThrowsAsync<ArgumentException>(() => bff.User.SearchUsersAsync(""));
        await Assert.ThrowsAsync<ArgumentException>(() => bff.User.GetUserByUidAsync(" "));
        // The checks run before any request is built, so the handler records nothing.
        Assert.Empty(handler.Requests);
    }
}
