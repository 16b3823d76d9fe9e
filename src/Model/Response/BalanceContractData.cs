namespace SoldeTia.Bff.Model.Response;

/// <summary>The wallet balance.</summary>
public class BalanceContractData
{
    public decimal Balance { get; set; }
}
