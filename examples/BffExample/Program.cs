// A short example: creates BffClient for the host given as the argument and prints a few typed results.
using Microsoft.Extensions.Logging;
using SoldeTia.Bff.Client;
using SoldeTia.Bff.Model.Requests;

// Disposing the factory at exit flushes the console logger's queued messages.
using var loggerFactory = LoggerFactory.Create(logging => logging.AddConsole());
// Needs the backend base address as the first argument, and running with none throws
// IndexOutOfRangeException.
var bff = new BffClient(new HttpClient(), new BffClientOptions { BffUrlHost = args[0], Logger = loggerFactory.CreateLogger("Bff") });

var parts = await bff.AvatarParts.GetAllAvatarPartsAsync();
Console.WriteLine($"Avatar parts: {string.Join(", ", parts.Items.Select(part => part.Name))}");

var home = await bff.Featured.GetHomeFeaturedSwimlaneAsync();
Console.WriteLine($"Home swimlane: {string.Join(", ", home.Select(tile => tile.Title))}");

// By position, "col" is the query and 50 the maximum distance. The five false values are
// multiLapOnly and the four include/search flags, and no offset, limit, sort or order is given.
var search = await bff.Routes.SearchRoutesAsync("col", null, 50, null, null, null, null, null, null, null, null, null, null, null, null,
    null, null, null, false, null, null, false, false, false, false, null, null, null, null);
Console.WriteLine($"Routes found: {search.Total}: {string.Join(", ", search.Routes.Select(route => $"{route.Name} ({route.Distance} km)"))}");

// Amount is a decimal, so 2.5m is sent exactly, as "amount".
var balance = await bff.Wallet.Charge(new ChargeRequestBody { Amount = 2.5m });
Console.WriteLine($"Balance after a 2.5 charge: {balance.Balance}");
