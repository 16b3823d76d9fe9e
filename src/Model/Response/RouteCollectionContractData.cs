namespace SoldeTia.Bff.Model.Response;

/// <summary>A route collection as listed.</summary>
public class RouteCollectionContractData
{
    public string Slug { get; set; }

    public string Name { get; set; }
}
