/*
 * Wraps the spotlight section of the backend-for-frontend API as eight typed read calls. Each
 * method asks the shared IClient to build a GET operation from the configured host, a fixed
 * relative path and the caller's token, then executes it and returns the response as the method's
 * contract type. Nothing changes after construction, so calls can be made in any order.
 */
using SoldeTia.Bff.Model.Response;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SoldeTia.Bff.Client.Common
{
    public class BffSpotlightClient : IBffSpotlightClient
    {
        /// <summary>
        /// Relative paths passed to CreateGetOperation together with BffUrlHost; the first is the
        /// section root and the rest sit under it. Each constant feeds exactly one method.
        /// </summary>
        private const string SpotlightDataEndpoint = "spotlight";
        private const string SpotlightSwimlaneEndpoint = "spotlight/swimlane-static";
        private const string SpotlightWorkoutsEndpoint = "spotlight/workouts";
        private const string SpotlightRoutesEndpoint = "spotlight/routes";
        private const string SpotlightTrainingPlansEndpoint = "spotlight/training-plans";
        private const string SpotlightChallengesEndpoint = "spotlight/challenges";
        private const string SpotlightEventsEndpoint = "spotlight/events";
        private const string SpotlightRewardsEndpoint = "spotlight/rewards";

        /// <summary>
        /// Set once by the constructor and only read afterwards; BffUrlHost is read on every call,
        /// so the host used is whatever the options hold at request time.
        /// </summary>
        private readonly IClient client;
        private readonly BffClientOptions options;

        /// <summary>
        /// Internal, so instances come from inside this assembly; both arguments are stored as
        /// given, without checks.
        /// </summary>
        internal BffSpotlightClient(IClient client, BffClientOptions options)
        {
            this.client = client;
            this.options = options;
        }

        public async Task<SpotlightContractData> GetSpotlightDataAsync(CancellationToken ct = default)
        {
            // The token is bound to the operation at creation rather than passed to ExecuteAsync;
            // every method below does the same.
            var request = client.CreateGetOperation(options.BffUrlHost, SpotlightDataEndpoint, ct);
            // ConfigureAwait(false) lets the continuation run off the caller's synchronization
            // context; the result is returned as ExecuteAsync yields it, unmapped.
            return await client.ExecuteAsync<SpotlightContractData>(request).ConfigureAwait(false);
        }

        public async Task<SpotlightSwimlaneContractData> GetSpotlightSwimlaneDataAsync(CancellationToken ct = default)
        {
            var request = client.CreateGetOperation(options.BffUrlHost, SpotlightSwimlaneEndpoint, ct);
            return await client.ExecuteAsync<SpotlightSwimlaneContractData>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// The six list methods differ only in path and element type.
        /// </summary>
        public async Task<List<WorkoutContractData>> GetSpotlightWorkoutsAsync(CancellationToken ct = default)
        {
            var request = client.CreateGetOperation(options.BffUrlHost, SpotlightWorkoutsEndpoint, ct);
            return await client.ExecuteAsync<List<WorkoutContractData>>(request).ConfigureAwait(false);
        }

        public async Task<List<RouteContractData>> GetSpotlightRoutesAsync(CancellationToken ct = default)
        {
            var request = client.CreateGetOperation(options.BffUrlHost, SpotlightRoutesEndpoint, ct);
            return await client.ExecuteAsync<List<RouteContractData>>(request).ConfigureAwait(false);
        }

        public async Task<List<TrainingPlanContractData>> GetSpotlightTrainingPlansAsync(CancellationToken ct = default)
        {
            var request = client.CreateGetOperation(options.BffUrlHost, SpotlightTrainingPlansEndpoint, ct);
            return await client.ExecuteAsync<List<TrainingPlanContractData>>(request).ConfigureAwait(false);
        }

        public async Task<List<ChallengeContractData>> GetSpotlightChallengesAsync(CancellationToken ct = default)
        {
            var request = client.CreateGetOperation(options.BffUrlHost, SpotlightChallengesEndpoint, ct);
            return await client.ExecuteAsync<List<ChallengeContractData>>(request).ConfigureAwait(false);
        }

        public async Task<List<EventContractData>> GetSpotlightEventsAsync(CancellationToken ct = default)
        {
            var request = client.CreateGetOperation(options.BffUrlHost, SpotlightEventsEndpoint, ct);
            return await client.ExecuteAsync<List<EventContractData>>(request).ConfigureAwait(false);
        }

        public async Task<List<SpotlightRewardContractData>> GetSpotlightRewardsAsync(CancellationToken ct = default)
        {
            var request = client.CreateGetOperation(options.BffUrlHost, SpotlightRewardsEndpoint, ct);
            return await client.ExecuteAsync<List<SpotlightRewardContractData>>(request).ConfigureAwait(false);
        }
    }
}
