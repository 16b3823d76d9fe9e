namespace SoldeTia.Bff.Model.Response;

/// <summary>All avatar parts the user can choose from.</summary>
public class AllAvatarPartsContractData
{
    public AvatarPartContractData[] Items { get; set; }
}
