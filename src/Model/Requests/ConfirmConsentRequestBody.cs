namespace SoldeTia.Bff.Model.Requests;

/// <summary>The terms of service version confirmed.</summary>
public class ConfirmConsentRequestBody
{
    public string Version { get; set; }
}
