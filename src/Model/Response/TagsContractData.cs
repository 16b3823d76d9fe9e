namespace SoldeTia.Bff.Model.Response;

/// <summary>A tag of routes or training plans.</summary>
public class TagsContractData
{
    public int Id { get; set; }

    public string Name { get; set; }
}
