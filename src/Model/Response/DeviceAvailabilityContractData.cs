namespace SoldeTia.Bff.Model.Response;

/// <summary>Whether a device may be used.</summary>
public class DeviceAvailabilityContractData
{
    public bool IsAvailable { get; set; }
}
