namespace SoldeTia.Bff.Model.Response;

using System.Collections.Generic;

/// <summary>The workouts planned for today.</summary>
public class UserCalendarPlannedEntriesContractData
{
    public List<WorkoutContractData> Entries { get; set; }
}
