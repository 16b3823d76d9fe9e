using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;

namespace SoldeTia.Bff.Client
{
    /// <summary>
    /// Client that provides extraction of avatar parts from service provider
    /// </summary>
    public interface IBffAvatarPartsClient
    {
        /// <summary>
        /// Returns all available avatar parts
        /// </summary>
        /// <param name="ct">Cancellation token</param>
        /// <returns>Returns all available avatar parts</returns>
        Task<AllAvatarPartsContractData> GetAllAvatarPartsAsync(CancellationToken ct = default);
    }
}
