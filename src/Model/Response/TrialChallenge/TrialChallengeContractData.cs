/*
 * Wraps the list of trial challenge tasks returned by GetTasksAsync.
 */
namespace SoldeTia.Bff.Model.Response.TrialChallenge;

using System.Collections.Generic;

/// <summary>The trial challenge's tasks.</summary>
public class TrialChallengeContractData
{
    public List<TrialChallengeTaskContractData> Tasks { get; set; }
}
