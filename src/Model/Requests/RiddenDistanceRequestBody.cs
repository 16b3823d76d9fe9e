/*
 * Holds the ridden distance passed to the subscription client's SetRiddenDistance.
 */
namespace SoldeTia.Bff.Model.Requests;

/// <summary>The distance ridden.</summary>
public class RiddenDistanceRequestBody
{
    public double Distance { get; set; }
}
