/*
 * Holds the spotlight content's id and title, read from JSON.
 */
namespace SoldeTia.Bff.Model.Response;

/// <summary>The spotlight content.</summary>
public class SpotlightContractData
{
    public string Id { get; set; }

    public string Title { get; set; }
}
