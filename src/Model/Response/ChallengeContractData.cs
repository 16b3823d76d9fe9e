/*
 * Holds a challenge's numeric id and name, read from JSON.
 */
namespace SoldeTia.Bff.Model.Response;

/// <summary>A challenge.</summary>
public class ChallengeContractData
{
    public int Id { get; set; }

    public string Name { get; set; }
}
