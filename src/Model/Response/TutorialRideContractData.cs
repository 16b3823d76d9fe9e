namespace SoldeTia.Bff.Model.Response;

/// <summary>The route of the tutorial ride.</summary>
public class TutorialRideContractData
{
    public int RouteId { get; set; }
}
