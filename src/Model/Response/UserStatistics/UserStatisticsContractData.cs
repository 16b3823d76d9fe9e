/*
 * Carries two ride totals, distance and time, as settable values with no logic.
 */
namespace SoldeTia.Bff.Model.Response.UserStatistics;

/// <summary>The user's ride totals.</summary>
public class UserStatisticsContractData
{
    public double TotalDistance { get; set; }

    public double TotalTime { get; set; }
}
