namespace SoldeTia.Bff.Model.Response;

/// <summary>A training plan and whether the user is registered to it.</summary>
public class TrainingPlanDetailContractData : TrainingPlanContractData
{
    public bool IsRegistered { get; set; }
}
