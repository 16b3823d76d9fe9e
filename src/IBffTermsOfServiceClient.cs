namespace SoldeTia.Bff.Client;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Requests;
using SoldeTia.Bff.Model.Response;

/// <summary>
/// Terms of service consent.
/// </summary>
public interface IBffTermsOfServiceClient
{
    /// <summary>Returns the latest consent overview.</summary>
    Task<ConsentOverviewContractData> ConsentOverview(CancellationToken ct = default);

    /// <summary>Confirms the user's consent.</summary>
    Task ConfirmConsent(ConfirmConsentRequestBody requestBody, CancellationToken ct = default);
}
