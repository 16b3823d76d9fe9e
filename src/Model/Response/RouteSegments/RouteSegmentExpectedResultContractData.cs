namespace SoldeTia.Bff.Model.Response.RouteSegments;

using System.Collections.Generic;

/// <summary>The expected time on a segment, with its leaderboard when asked for.</summary>
public class RouteSegmentExpectedResultContractData
{
    public double ExpectedTime { get; set; }

    public List<RouteSplitResultContractData> Leaderboard { get; set; }
}
