namespace SoldeTia.Bff.Client;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;

/// <summary>
/// The tutorial ride.
/// </summary>
public interface IBffTutorialRideClient
{
    /// <summary>Returns the tutorial ride's data.</summary>
    Task<TutorialRideContractData> GetTutorialRideDataAsync(CancellationToken ct = default);
}
