namespace SoldeTia.Bff.Model.Response;

using System.Collections.Generic;

/// <summary>One page of route search results and the total count.</summary>
public class SearchWrapperContractData
{
    public List<RouteContractData> Routes { get; set; }

    public int Total { get; set; }
}
