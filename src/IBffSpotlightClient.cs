/*
 * Declares the typed spotlight read contract that BffSpotlightClient implements: two calls return
 * single contract objects and six return lists, and each takes an optional cancellation token.
 */
using SoldeTia.Bff.Model.Response;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SoldeTia.Bff.Client
{
    public interface IBffSpotlightClient
    {
        /// <summary>
        /// The token defaults to CancellationToken.None, so a caller that omits it gets a request
        /// that cannot be cancelled.
        /// </summary>
        Task<SpotlightContractData> GetSpotlightDataAsync(CancellationToken ct = default);
        Task<SpotlightSwimlaneContractData> GetSpotlightSwimlaneDataAsync(CancellationToken ct = default);
        Task<List<WorkoutContractData>> GetSpotlightWorkoutsAsync(CancellationToken ct = default);
        Task<List<RouteContractData>> GetSpotlightRoutesAsync(CancellationToken ct = default);
        Task<List<TrainingPlanContractData>> GetSpotlightTrainingPlansAsync(CancellationToken ct = default);
        Task<List<ChallengeContractData>> GetSpotlightChallengesAsync(CancellationToken ct = default);
        Task<List<EventContractData>> GetSpotlightEventsAsync(CancellationToken ct = default);
        Task<List<SpotlightRewardContractData>> GetSpotlightRewardsAsync(CancellationToken ct = default);
    }
}
