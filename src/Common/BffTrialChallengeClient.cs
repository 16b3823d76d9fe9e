/*
 * Reads the trial challenge's tasks with GET and marks one task complete with a body-less POST
 * whose path holds the task id. Both calls go through the injected IClient against
 * options.BffUrlHost.
 */
namespace SoldeTia.Bff.Client.Common;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response.TrialChallenge;

public class BffTrialChallengeClient : IBffTrialChallengeClient
{
    private const string TasksEndpoint = "trial-challenge/tasks";
    private const string TaskCompletedEndpoint = "trial-challenge/task/{0}/complete";

    private readonly IClient client;
    private readonly BffClientOptions options;

    internal BffTrialChallengeClient(IClient client, BffClientOptions options)
    {
        this.options = options;
        this.client = client;
    }

    /// <inheritdoc />
    public async Task<TrialChallengeContractData> GetTasksAsync(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, TasksEndpoint, ct);

        return await client.ExecuteAsync<TrialChallengeContractData>(operation);
    }

    /// <inheritdoc />
    public async Task SetTaskCompletedAsync(string taskId, CancellationToken ct = default)
    {
        // taskId fills {0}, e.g. "t1" posts to "trial-challenge/task/t1/complete"; the caller gets
        // no result.
        var operation = client.CreatePostOperation(options.BffUrlHost, string.Format(TaskCompletedEndpoint, taskId), ct);

        await client.ExecuteAsync(operation);
    }
}
