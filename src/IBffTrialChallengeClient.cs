namespace SoldeTia.Bff.Client;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response.TrialChallenge;

/// <summary>
/// Trial challenge tasks.
/// </summary>
public interface IBffTrialChallengeClient
{
    /// <summary>Returns the trial challenge's tasks.</summary>
    Task<TrialChallengeContractData> GetTasksAsync(CancellationToken ct = default);

    /// <summary>Marks one task as complete.</summary>
    Task SetTaskCompletedAsync(string taskId, CancellationToken ct = default);
}
