namespace SoldeTia.Bff.Model.Response;

using System.Collections.Generic;

/// <summary>Virtual partners to ride a route with.</summary>
public class VirtualPartnersContractData
{
    public List<PublicUserContractData> Partners { get; set; }
}
