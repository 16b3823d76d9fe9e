namespace SoldeTia.Bff.Model.Requests;

/// <summary>The amount to charge.</summary>
public class ChargeRequestBody
{
    public decimal Amount { get; set; }
}
