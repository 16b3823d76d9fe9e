/*
 * Two calls against the terms-of-service endpoints: ConsentOverview reads the latest consent
 * overview with GET, and ConfirmConsent sends the caller's request body with PUT and returns
 * nothing.
 */
namespace SoldeTia.Bff.Client.Common;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Requests;
using SoldeTia.Bff.Model.Response;

public class BffTermsOfServiceClient : IBffTermsOfServiceClient
{
    private const string ConsentOverviewEndpoint = "terms-of-service/latest-consent-overview";
    private const string ConfirmConsentEndpoint = "terms-of-service/consents/confirm";

    private readonly IClient client;
    private readonly BffClientOptions options;

    internal BffTermsOfServiceClient(IClient client, BffClientOptions options)
    {
        this.options = options;
        this.client = client;
    }

    /// <inheritdoc />
    public async Task<ConsentOverviewContractData> ConsentOverview(CancellationToken ct = default)
    {
        var operation = client.CreateGetOperation(options.BffUrlHost, ConsentOverviewEndpoint, ct);

        return await client.ExecuteAsync<ConsentOverviewContractData>(operation).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task ConfirmConsent(ConfirmConsentRequestBody requestBody, CancellationToken ct = default)
    {
        // PUT, not POST, for this write; the body goes out exactly as the caller built it.
        var operation = client
            .CreatePutOperation(options.BffUrlHost, ConfirmConsentEndpoint, ct)
            .WithBody(requestBody);

        await client.ExecuteAsync(operation).ConfigureAwait(false);
    }
}
