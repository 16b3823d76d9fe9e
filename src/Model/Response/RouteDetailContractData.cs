namespace SoldeTia.Bff.Model.Response;

/// <summary>A route with its description.</summary>
public class RouteDetailContractData : RouteContractData
{
    public string Description { get; set; }
}
