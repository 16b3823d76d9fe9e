namespace SoldeTia.Bff.Client;

using System.Threading;
using System.Threading.Tasks;
using SoldeTia.Bff.Model.Response;

/// <summary>
/// The user's training calendar.
/// </summary>
public interface IBffTrainingCalendarClient
{
    /// <summary>Returns today's planned entries.</summary>
    Task<UserCalendarPlannedEntriesContractData> GetCurrentDayPlannedEntries(
        CancellationToken ct = default);
}
