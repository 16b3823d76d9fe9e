/*
 * Carries a workout's numeric id and name, with no other logic.
 */
namespace SoldeTia.Bff.Model.Response;

/// <summary>A workout.</summary>
public class WorkoutContractData
{
    public int Id { get; set; }

    public string Name { get; set; }
}
