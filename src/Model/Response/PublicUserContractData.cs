namespace SoldeTia.Bff.Model.Response;

/// <summary>What other users see of a user.</summary>
public class PublicUserContractData
{
    public string FirebaseUid { get; set; }

    public string Username { get; set; }
}
