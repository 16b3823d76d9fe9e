namespace SoldeTia.Bff.Client;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Requests;
using SoldeTia.Bff.Model.Response;

/// <summary>
/// The user's wallet.
/// </summary>
public interface IBffWalletClient
{
    /// <summary>Returns the wallet balance.</summary>
    Task<BalanceContractData> GetBalance(CancellationToken ct = default);

    /// <summary>Charges the wallet and returns the new balance.</summary>
    Task<BalanceContractData> Charge(ChargeRequestBody requestBody, CancellationToken ct = default);
}
