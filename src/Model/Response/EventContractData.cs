/*
 * Holds an event's numeric id and name, read from JSON.
 */
namespace SoldeTia.Bff.Model.Response;

/// <summary>An event.</summary>
public class EventContractData
{
    public int Id { get; set; }

    public string Name { get; set; }
}
