namespace SoldeTia.Bff.Model.Requests;

/// <summary>The user details to change.</summary>
public class UserDetailUpdateContractData
{
    public string Username { get; set; }

    public double? Weight { get; set; }

    public double? Ftp { get; set; }
}
