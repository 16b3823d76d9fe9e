/*
 * Wraps the training plan endpoints: listing with paging and optional filters, reading one plan,
 * registering or unregistering, and listing tags. Each method builds an operation on the injected
 * IClient against options.BffUrlHost and runs it through the same client. The id-based paths fill
 * {0} with the int plan id. Registering and unregistering are both POSTs with no body and return
 * the plan detail.
 */
namespace SoldeTia.Bff.Client.Common;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;

public class BffTrainingPlansClient : IBffTrainingPlansClient
{
    private const string TrainingPlansList = "training-plans";
    private const string TrainingPlansDetail = "training-plans/{0}";
    private const string TrainingPlansRegister = "training-plans/{0}/register";
    private const string TrainingPlansUnregister = "training-plans/{0}/unregister";
    private const string TrainingPlanTagsEndpoint = "training-plans/tags";

    private const string LimitQueryParamName = "limit";
    private const string OffsetQueryParamName = "offset";
    /// <summary>
    /// Filter names used only by GetTrainingPlansAsync, and only when the matching argument passes
    /// its emptiness check.
    /// </summary>
    private const string TagIdsQueryParamName = "tagIds";
    private const string HoursPerWeekQueryParamName = "hoursPerWeek";

    private readonly IClient client;
    private readonly BffClientOptions options;

    internal BffTrainingPlansClient(IClient client, BffClientOptions options)
    {
        this.options = options;
        this.client = client;
    }

    /// <inheritdoc />
    public async Task<IList<TrainingPlanContractData>> GetTrainingPlansAsync(
        int? offset,
        int? limit,
        string? tagIds = null,
        string? hoursPerWeek = null,
        CancellationToken ct = default)
    {
        // offset and limit are always handed to WithQuery, even when null.
        var operation = client.CreateGetOperation(options.BffUrlHost, TrainingPlansList, ct)
            .WithQuery(OffsetQueryParamName, offset)
            .WithQuery(LimitQueryParamName, limit);

        // tagIds is skipped only when null or "", so a whitespace-only value such as " " is still
        // added. hoursPerWeek below is also skipped for whitespace.
        if (!string.IsNullOrEmpty(tagIds))
        {
            operation.WithQuery(TagIdsQueryParamName, tagIds);
        }

        // IsNullOrWhiteSpace drops null, "" and values like "  ".
        if (!string.IsNullOrWhiteSpace(hoursPerWeek))
        {
            operation.WithQuery(HoursPerWeekQueryParamName, hoursPerWeek);
        }

        return await client.ExecuteAsync<List<TrainingPlanContractData>>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<TrainingPlanDetailContractData> GetTrainingPlanDetailAsync(
        int trainingPlanId,
        CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, string.Format(TrainingPlansDetail, trainingPlanId), ct);

        return await client.ExecuteAsync<TrainingPlanDetailContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<TrainingPlanDetailContractData> RegisterToTrainingPlanAsync(
        int trainingPlanId,
        CancellationToken ct = default)
    {
        // The id sits in the path and no body is sent, e.g. 5 posts to
        // "training-plans/5/register".
        var operation = client.CreatePostOperation(options.BffUrlHost, string.Format(TrainingPlansRegister, trainingPlanId), ct);

        return await client.ExecuteAsync<TrainingPlanDetailContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<TrainingPlanDetailContractData> UnregisterFromTrainingPlanAsync(
        int trainingPlanId,
        CancellationToken ct = default)
    {
        // Unregistering is a POST to its own path, not a DELETE, e.g. 5 gives
        // "training-plans/5/unregister".
        var operation = client.CreatePostOperation(options.BffUrlHost, string.Format(TrainingPlansUnregister, trainingPlanId), ct);

        return await client.ExecuteAsync<TrainingPlanDetailContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<IList<TagsContractData>> GetTrainingPlanTagsAsync(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, TrainingPlanTagsEndpoint, ct);

        return await client.ExecuteAsync<List<TagsContractData>>(operation).ConfigureAwait(false);
    }
}
