/*
 * Reads the wallet balance with GET and posts a charge request. Both calls go through the injected
 * IClient against options.BffUrlHost, and both return BalanceContractData.
 */
namespace SoldeTia.Bff.Client.Common;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Requests;
using SoldeTia.Bff.Model.Response;

public class BffWalletClient : IBffWalletClient
{
    private const string BalanceEndpoint = "wallet/balance";
    private const string ChargeEndpoint = "wallet/charges/charge";

    private readonly IClient client;
    private readonly BffClientOptions options;

    internal BffWalletClient(IClient client, BffClientOptions options)
    {
        this.options = options;
        this.client = client;
    }

    /// <inheritdoc />
    public async Task<BalanceContractData> GetBalance(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, BalanceEndpoint, ct);

        return await client.ExecuteAsync<BalanceContractData>(operation);
    }

    /// <inheritdoc />
    public async Task<BalanceContractData> Charge(ChargeRequestBody requestBody, CancellationToken ct = default)
    {
        // Posts the caller's ChargeRequestBody as given; the reply is deserialized as
        // BalanceContractData, the same type GetBalance returns.
        var operation = client
            .CreatePostOperation(options.BffUrlHost, ChargeEndpoint, ct)
            .WithBody(requestBody);

        return await client.ExecuteAsync<BalanceContractData>(operation).ConfigureAwait(false);
    }
}
