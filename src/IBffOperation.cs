namespace SoldeTia.Bff.Client;

/// <summary>
/// One request being built; both methods change the operation in place and return it.
/// </summary>
internal interface IBffOperation
{
    /// <summary>Adds a query parameter; a null value is left out.</summary>
    IBffOperation WithQuery(string name, object value);

    /// <summary>Sets the request body, sent as JSON.</summary>
    IBffOperation WithBody(object body);
}
