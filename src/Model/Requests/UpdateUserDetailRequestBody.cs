namespace SoldeTia.Bff.Model.Requests;

/// <summary>The user update, sent under userDetail.</summary>
public class UpdateUserDetailRequestBody
{
    public UserDetailUpdateContractData UserDetail { get; set; }
}
