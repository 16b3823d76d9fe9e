namespace SoldeTia.Bff.Model.Response.RouteSegments;

/// <summary>A trophy won on a segment.</summary>
public class RouteSegmentTrophyContractData
{
    public string SegmentId { get; set; }

    public string Name { get; set; }
}
