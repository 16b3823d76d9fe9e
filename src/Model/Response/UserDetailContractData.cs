/*
 * Carries a user's identifier, username, weight and FTP as settable properties, with no logic.
 */
namespace SoldeTia.Bff.Model.Response;

/// <summary>The signed-in user's details.</summary>
public class UserDetailContractData
{
    public string FirebaseUid { get; set; }

    public string Username { get; set; }

    public double Weight { get; set; }

    public double Ftp { get; set; }
}
