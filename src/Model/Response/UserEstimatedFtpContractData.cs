namespace SoldeTia.Bff.Model.Response;

/// <summary>The user's estimated FTP.</summary>
public class UserEstimatedFtpContractData
{
    public double EstimatedFtp { get; set; }
}
