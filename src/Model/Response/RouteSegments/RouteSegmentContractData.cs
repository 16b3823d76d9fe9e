namespace SoldeTia.Bff.Model.Response.RouteSegments;

/// <summary>A segment of a route.</summary>
public class RouteSegmentContractData
{
    public string Id { get; set; }

    public string Name { get; set; }

    public double Distance { get; set; }
}
