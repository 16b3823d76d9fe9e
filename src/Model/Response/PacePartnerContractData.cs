namespace SoldeTia.Bff.Model.Response;

/// <summary>The pace partner of a route.</summary>
public class PacePartnerContractData
{
    public string Name { get; set; }

    public double Time { get; set; }
}
