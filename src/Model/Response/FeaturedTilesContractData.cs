namespace SoldeTia.Bff.Model.Response;

/// <summary>One tile of a featured swimlane.</summary>
public class FeaturedTilesContractData
{
    public string Id { get; set; }

    public string Title { get; set; }
}
