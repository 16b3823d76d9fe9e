namespace SoldeTia.Bff.Model.Requests;

/// <summary>The device asked about or recorded.</summary>
public class DeviceAvailabilityRequestBody
{
    public string DeviceId { get; set; }
}
