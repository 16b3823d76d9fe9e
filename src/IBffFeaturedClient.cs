using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;
using System.Collections.Generic;

namespace SoldeTia.Bff.Client
{
    /// <summary>
    /// Featured api provider
    /// </summary>
    public interface IBffFeaturedClient
    {
        /// <summary>
        /// Get's featured swimlane for home menu
        /// </summary>
        Task<List<FeaturedTilesContractData>> GetHomeFeaturedSwimlaneAsync(CancellationToken ct = default);

        /// <summary>
        /// Get's featured swimlane for workouts menu
        /// </summary>
        Task<List<FeaturedTilesContractData>> GetWorkoutsFeaturedSwimlaneAsync(CancellationToken ct = default);
    }
}
