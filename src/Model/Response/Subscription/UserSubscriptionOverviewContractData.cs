namespace SoldeTia.Bff.Model.Response.Subscription;

/// <summary>The user's subscription status.</summary>
public class UserSubscriptionOverviewContractData
{
    public string Status { get; set; }
}
