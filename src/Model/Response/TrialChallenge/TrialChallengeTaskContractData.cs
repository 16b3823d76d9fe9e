/*
 * Holds one task's id, name and completion flag, which SetTaskCompletedAsync changes by id.
 */
namespace SoldeTia.Bff.Model.Response.TrialChallenge;

/// <summary>One trial challenge task.</summary>
public class TrialChallengeTaskContractData
{
    public string Id { get; set; }

    public string Name { get; set; }

    public bool IsCompleted { get; set; }
}
