/*
 * Holds a listed route's id, name, distance and ascent, and the detail type extends it.
 */
namespace SoldeTia.Bff.Model.Response;

/// <summary>A route as listed.</summary>
public class RouteContractData
{
    public int Id { get; set; }

    public string Name { get; set; }

    public double Distance { get; set; }

    public double Ascended { get; set; }
}
