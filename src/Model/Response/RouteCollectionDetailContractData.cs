namespace SoldeTia.Bff.Model.Response;

using System.Collections.Generic;

/// <summary>A route collection with its routes.</summary>
public class RouteCollectionDetailContractData : RouteCollectionContractData
{
    public List<RouteContractData> Routes { get; set; }
}
