namespace SoldeTia.Bff.Model.Response;

/// <summary>The user's mileage budget and the distance ridden of it.</summary>
public class MileageBudgetContractData
{
    public double Budget { get; set; }

    public double RiddenDistance { get; set; }
}
