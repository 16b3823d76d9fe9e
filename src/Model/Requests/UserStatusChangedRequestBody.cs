namespace SoldeTia.Bff.Model.Requests;

/// <summary>The user's new status.</summary>
public class UserStatusChangedRequestBody
{
    public string Status { get; set; }
}
