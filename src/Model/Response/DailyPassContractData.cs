namespace SoldeTia.Bff.Model.Response;

/// <summary>The user's daily pass.</summary>
public class DailyPassContractData
{
    public bool IsActive { get; set; }
}
