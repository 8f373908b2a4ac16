/*
 * Reads the stored preferences, sets the profile-warning flag from the command line, saves and
 * rereads it, then copies it into an empty profile and reports the Windows 8 check.
 */
#:project ../src/GfxUI.csproj
// Plays the UI's part: dotnet run example/Example.cs -- on|off
using GfxUI.DataHandler;
using igfxDHLib;

var prefs = new Preferences();
prefs.GetPreferences();
Console.WriteLine($"profile warnings: {Preferences.IsProfileWarningMessageEnable()}");
var edits = prefs.PrefInfo;
// Only a first argument of exactly "on" gives 1; anything else, or no argument, gives 0.
edits.bEnableProfilesWarningMsgs = args.Length > 0 && args[0] == "on" ? 1 : 0;
prefs.UpdatePreferences(ref edits);
prefs.SetPreferences();
Console.WriteLine($"saved, read back: {Preferences.IsProfileWarningMessageEnable()}");
var profile = new _CUI_PROFILE_DATA();
prefs.UpdatePreferenceInfoToProfile(ref profile);
Console.WriteLine($"profile's flag: {profile.OptionsInfo.Preferences.bEnableProfilesWarningMsgs}");
Console.WriteLine($"Windows 8 or above: {prefs.IsOsWin8AndAbove()}");
