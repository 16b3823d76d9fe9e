/*
 * Captures every log call as its formatted text, in order, so tests can compare exact messages;
 * every level is enabled and scopes return nothing.
 */
namespace SoldeTia.Bff.Client.Tests;

using Microsoft.Extensions.Logging;

/// <summary>Keeps every logged message.</summary>
internal class ListLogger : ILogger
{
    public List<string> Messages { get; } = new();

    public IDisposable BeginScope<TState>(TState state) => null;

    public bool IsEnabled(LogLevel logLevel) => true;

    public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) =>
        Messages.Add(formatter(state, exception));
}
