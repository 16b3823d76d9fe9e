/*
 * Holds one avatar part's id and display name, read from JSON.
 */
namespace SoldeTia.Bff.Model.Response;

/// <summary>One avatar part.</summary>
public class AvatarPartContractData
{
    public string Id { get; set; }

    public string Name { get; set; }
}
