namespace SoldeTia.Bff.Client.Common;

/// <summary>Request body holding one rating.</summary>
internal class RatingBody<T>(T rating)
{
    public T Rating { get; } = rating;
}
