// Loads the settings in <folder> the way the client does at start, and prints what it loaded.
using SmartGanttConfiguration;
using SmartGanttConfiguration.reader;

// Exactly one argument, the settings folder, is required; anything else prints the usage and ends
// with exit code 1.
if (args.Length != 1)
{
    Console.WriteLine("usage: dotnet run --project example -- <folder>");
    return 1;
}
string folder = args[0];
// The configuration directory derived from the folder feeds both JSON imports and the local
// configuration search, while the YAML reader below builds its own paths from the folder itself.
string dir = JsonConfigurationReader.GetPathWithConfigurationDirectory(folder);

var system = JsonConfigurationReader.Import<SystemConfiguration>(dir);
// SetDecrypt runs on the imported system settings before they are checked with IsValid and
// printed.
system.SetDecrypt();
Console.WriteLine($"system settings: {JsonConfigurationReader.GetSystemConfigFullPath(folder)}");
Console.WriteLine($"valid: {system.IsValid()}");

var launcher = JsonConfigurationReader.Import<LauncherConfiguration>(dir);
Console.WriteLine($"launcher formatted: {launcher.Formatting()}");
Console.WriteLine($"update server: {launcher.UpdateServer}");

// Import returns an untyped result that is cast to UserConfiguration, so a type argument other
// than typeof(UserConfiguration) would fail at this cast with InvalidCastException.
var user = (UserConfiguration)new YamlConfigurationReader(YamlConfigurationReader.GetConfigFilePath(folder),
    YamlConfigurationReader.GetConfigDistFilePath(folder), typeof(UserConfiguration)).Import();
Console.WriteLine($"login id: {user.LoginId}");
Console.WriteLine($"locale: {user.Locale}");
Console.WriteLine($"time scale: {user.Gantt.TimeScale}");

// Each local configuration found in the configuration directory is printed twice over: once
// through Display() and once through its ToString().
foreach (var local in LocalConfiguration.GetLocalConfigurations(dir))
{
    Console.WriteLine($"local configuration: {local.Display()} ({local})");
}
return 0;
