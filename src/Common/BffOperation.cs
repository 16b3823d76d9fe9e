/*
 * Gathers one request's method, URL, query pairs and body. WithQuery and WithBody change the
 * instance and return it for chaining. RequestUri is rebuilt on every read.
 */
namespace SoldeTia.Bff.Client.Common;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading;

/// <summary>
/// One backend request: method, host and path joined with one '/', query pairs, body and token.
/// </summary>
internal class BffOperation : IBffOperation
{
    private readonly string url;
    /// <summary>
    /// Holds already-encoded name=value pairs in call order, and a repeated name is kept twice.
    /// </summary>
    private readonly List<string> query = new();

    internal BffOperation(HttpMethod method, string host, string path, CancellationToken ct)
    {
        Method = method;
        url = host.TrimEnd('/') + "/" + path.TrimStart('/');
        Ct = ct;
    }

    internal HttpMethod Method { get; }

    internal CancellationToken Ct { get; }

    internal object Body { get; private set; }

    /// <summary>
    /// Example: the pairs q=col and max=50 give url?q=col&amp;max=50.
    /// </summary>
    internal string RequestUri => query.Count == 0 ? url : url + "?" + string.Join("&", query);

    /// <inheritdoc />
    public IBffOperation WithQuery(string name, object value)
    {
        // A nullable int with no value boxes to null, so it is left out.
        if (value != null)
        {
            // Convert.ToString would give "True", so bools are written by hand. The invariant
            // culture keeps 2.5 as "2.5" and never "2,5".
            var text = value is bool flag ? (flag ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
            // EscapeDataString turns a space into %20 and & into %26, which keeps values from
            // splitting the query.
            query.Add(Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(text));
        }

        return this;
    }

    /// <inheritdoc />
    public IBffOperation WithBody(object body)
    {
        // A later call replaces the earlier body.
        Body = body;
        return this;
    }
}
