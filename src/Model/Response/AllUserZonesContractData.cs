namespace SoldeTia.Bff.Model.Response;

/// <summary>The user's power and heart rate zones.</summary>
public class AllUserZonesContractData
{
    public int[] PowerZones { get; set; }

    public int[] HeartRateZones { get; set; }
}
