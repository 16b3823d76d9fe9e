namespace SoldeTia.Bff.Client.Common;

/// <summary>Request body holding one route id.</summary>
internal class RouteIdBody<T>(T routeId)
{
    public T RouteId { get; } = routeId;
}
