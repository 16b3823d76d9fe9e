/*
 * Loads every avatar part from the BFF host with a single GET: the shared IClient builds the
 * operation from the configured host and a fixed relative path, runs it, and the result is logged
 * with its item count and then returned unchanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;

namespace SoldeTia.Bff.Client.Common
{
    /// <inheritdoc />
    public class BffAvatarPartsClient : IBffAvatarPartsClient
    {
        private const string AllAvatarPartsRequestPath = "avatar-parts";

        private readonly IClient client;
        private readonly BffClientOptions options;

        /// <inheritdoc />
        internal BffAvatarPartsClient(IClient client, BffClientOptions options)
        {
            this.client = client;
            this.options = options;
        }

        /// <inheritdoc />
        public async Task<AllAvatarPartsContractData> GetAllAvatarPartsAsync(CancellationToken ct = default)
        {
            IBffOperation operation = client.CreateGetOperation(options.BffUrlHost, AllAvatarPartsRequestPath, ct);

            AllAvatarPartsContractData result =
                await client.ExecuteAsync<AllAvatarPartsContractData>(operation);

            // A null result or null Items array is logged as a count of 0 rather than throwing,
            // and a null result is still returned to the caller.
            options.Logger.LogInformation("All avatars parts loaded [ItemsCount: {ItemsCount}]", result?.Items?.Length ?? 0);

            return result;
        }
    }
}
