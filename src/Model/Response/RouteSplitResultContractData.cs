namespace SoldeTia.Bff.Model.Response;

/// <summary>One entry of a route's splits leaderboard.</summary>
public class RouteSplitResultContractData
{
    public string Username { get; set; }

    public double Time { get; set; }
}
