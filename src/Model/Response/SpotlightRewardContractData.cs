/*
 * Holds a spotlight reward's id and name, read from JSON.
 */
namespace SoldeTia.Bff.Model.Response;

/// <summary>A spotlight reward.</summary>
public class SpotlightRewardContractData
{
    public string Id { get; set; }

    public string Name { get; set; }
}
