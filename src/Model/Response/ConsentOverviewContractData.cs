namespace SoldeTia.Bff.Model.Response;

/// <summary>The latest terms of service version and whether the user confirmed it.</summary>
public class ConsentOverviewContractData
{
    public string Version { get; set; }

    public bool IsConfirmed { get; set; }
}
