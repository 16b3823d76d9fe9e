namespace SoldeTia.Bff.Client;

using System.Net.Http;
using SoldeTia.Bff.Client.Common;

/// <summary>
/// The library's start: creates every backend client over the caller's HttpClient.
/// </summary>
public class BffClient
{
    /// <summary>Creates the twelve clients over one transport on httpClient.</summary>
    public BffClient(HttpClient httpClient, BffClientOptions options)
    {
        IClient client = new BffHttpClient(httpClient);
        AvatarParts = new BffAvatarPartsClient(client, options);
        Featured = new BffFeaturedClient(client, options);
        Routes = new BffRoutesClient(client, options);
        Spotlight = new BffSpotlightClient(client, options);
        Subscription = new BffSubscriptionClient(client, options);
        TermsOfService = new BffTermsOfServiceClient(client, options);
        TrainingCalendar = new BffTrainingCalendarClient(client, options);
        TrainingPlans = new BffTrainingPlansClient(client, options);
        TrialChallenge = new BffTrialChallengeClient(client, options);
        TutorialRide = new BffTutorialRideClient(client, options);
        User = new BffUserClient(client, options);
        Wallet = new BffWalletClient(client, options);
    }

    /// <summary>Avatar parts.</summary>
    public IBffAvatarPartsClient AvatarParts { get; }

    /// <summary>Featured swimlanes.</summary>
    public IBffFeaturedClient Featured { get; }

    /// <summary>Routes, collections and segments.</summary>
    public IBffRoutesClient Routes { get; }

    /// <summary>Spotlight content.</summary>
    public IBffSpotlightClient Spotlight { get; }

    /// <summary>Subscription.</summary>
    public IBffSubscriptionClient Subscription { get; }

    /// <summary>Terms of service.</summary>
    public IBffTermsOfServiceClient TermsOfService { get; }

    /// <summary>Training calendar.</summary>
    public IBffTrainingCalendarClient TrainingCalendar { get; }

    /// <summary>Training plans.</summary>
    public IBffTrainingPlansClient TrainingPlans { get; }

    /// <summary>Trial challenge.</summary>
    public IBffTrialChallengeClient TrialChallenge { get; }

    /// <summary>Tutorial ride.</summary>
    public IBffTutorialRideClient TutorialRide { get; }

    /// <summary>User.</summary>
    public IBffUserClient User { get; }

    /// <summary>Wallet.</summary>
    public IBffWalletClient Wallet { get; }
}
