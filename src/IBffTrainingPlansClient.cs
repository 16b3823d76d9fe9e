namespace SoldeTia.Bff.Client;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;

/// <summary>
/// Training plans: list, detail, registration and tags.
/// </summary>
public interface IBffTrainingPlansClient
{
    /// <summary>Returns a page of training plans, filtered by tags and hours per week when given.</summary>
    Task<IList<TrainingPlanContractData>> GetTrainingPlansAsync(
        int? offset,
        int? limit,
        string? tagIds = null,
        string? hoursPerWeek = null,
        CancellationToken ct = default);

    /// <summary>Returns one training plan.</summary>
    Task<TrainingPlanDetailContractData> GetTrainingPlanDetailAsync(
        int trainingPlanId,
        CancellationToken ct = default);

    /// <summary>Registers the user to a training plan.</summary>
    Task<TrainingPlanDetailContractData> RegisterToTrainingPlanAsync(
        int trainingPlanId,
        CancellationToken ct = default);

    /// <summary>Unregisters the user from a training plan.</summary>
    Task<TrainingPlanDetailContractData> UnregisterFromTrainingPlanAsync(
        int trainingPlanId,
        CancellationToken ct = default);

    /// <summary>Returns the training plan tags.</summary>
    Task<IList<TagsContractData>> GetTrainingPlanTagsAsync(CancellationToken ct = default);
}
