namespace SoldeTia.Bff.Model.Response;

/// <summary>The user's segmentation profile; the server sends its number.</summary>
public enum UserSegmentationProfileType
{
}
