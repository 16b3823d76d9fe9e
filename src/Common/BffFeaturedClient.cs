/*
 * Loads the home and workouts featured swimlanes from the BFF host. Both methods take the same
 * steps and differ only in the relative path: build a GET operation on the shared IClient from the
 * configured host, await it with ConfigureAwait(false), log the record count and return the list.
 */
using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;
using System.Collections.Generic;

namespace SoldeTia.Bff.Client.Common
{
    /// <inheritdoc />
    public class BffFeaturedClient : IBffFeaturedClient
    {
        /// <summary>
        /// Relative paths joined to options.BffUrlHost; each one selects which swimlane the service
        /// returns.
        /// </summary>
        private const string Home = "featured/home/swimlane";
        private const string Workouts = "featured/workouts/swimlane";

        private readonly IClient client;
        private readonly BffClientOptions options;

        /// <inheritdoc />
        internal BffFeaturedClient(IClient client, BffClientOptions options)
        {
            this.options = options;
            this.client = client;
        }

        /// <inheritdoc />
        public async Task<List<FeaturedTilesContractData>> GetHomeFeaturedSwimlaneAsync(CancellationToken ct = default)
        {
            IBffOperation operation = client.CreateGetOperation(options.BffUrlHost, Home, ct);

            List<FeaturedTilesContractData> result =
                await client.ExecuteAsync<List<FeaturedTilesContractData>>(operation).ConfigureAwait(false);

            // Count is read with no null check, so a null deserialized list throws here after the
            // request has already completed.
            options.Logger.LogInformation("Home featured swimlane request completed [Records: {Records}]", result.Count);

            return result;
        }

        /// <inheritdoc />
        public async Task<List<FeaturedTilesContractData>> GetWorkoutsFeaturedSwimlaneAsync(CancellationToken ct = default)
        {
            IBffOperation operation = client.CreateGetOperation(options.BffUrlHost, Workouts, ct);

            List<FeaturedTilesContractData> result =
                await client.ExecuteAsync<List<FeaturedTilesContractData>>(operation).ConfigureAwait(false);

            options.Logger.LogInformation("Workouts featured swimlane request completed [Records: {Records}]", result.Count);

            return result;
        }
    }
}
