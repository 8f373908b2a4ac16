/*
 * Checks Preferences against the handler in IgfxDH.DataHandler: saved flags read back through a
 * new instance, edits reach a profile, the OS flag tracks the running system, and a null or
 * failing handler gives false while warnings stay on.
 */
using System;
using GfxUI.DataHandler;
using igfxDHLib;
using Xunit;

public class PreferencesTests
{
    /// <summary>
    /// Reads through a second instance, so the check does not rest on the writer's own copy of the
    /// edits.
    /// </summary>
    static _CUI_PREFERENCES Save(int flag)
    {
        var edits = new _CUI_PREFERENCES { bEnableProfilesWarningMsgs = flag };
        var ui = new Preferences();
        ui.UpdatePreferences(ref edits);
        Assert.True(ui.SetPreferences());
        var read = new Preferences();
        Assert.True(read.GetPreferences());
        return read.PrefInfo;
    }

    [Theory]
    [InlineData(1)]
    [InlineData(0)]
    public void SavedPreferencesReadBack(int flag)
    {
        Assert.Equal(flag, Save(flag).bEnableProfilesWarningMsgs);
        // The static check follows the last saved flag: true after saving 1, false after 0.
        Assert.Equal(flag == 1, Preferences.IsProfileWarningMessageEnable());
    }

    [Fact]
    public void PreferencesCopyIntoProfile()
    {
        var prefs = new Preferences();
        var edits = new _CUI_PREFERENCES { bEnableProfilesWarningMsgs = 1 };
        prefs.UpdatePreferences(ref edits);
        var profile = new _CUI_PROFILE_DATA();
        prefs.UpdatePreferenceInfoToProfile(ref profile);
        Assert.Equal(1, profile.OptionsInfo.Preferences.bEnableProfilesWarningMsgs);
    }

    [Fact]
    public void OsFlagFollowsRunningOs()
    {
        Assert.Equal(OperatingSystem.IsWindowsVersionAtLeast(6, 2), new Preferences().IsOsWin8AndAbove());
    }

    /// <summary>
    /// Listing DataHandler again re-maps the interface, so calls through it reach this hiding
    /// get_Preferences, which clears the output and returns 1.
    /// </summary>
    class FailingRead : DataHandlerClass, DataHandler
    {
        public new uint get_Preferences(ref _CUI_PREFERENCES pref)
        {
            pref = default;
            return 1;
        }
    }

    [Fact]
    public void FailingDataHandlerIsReportedAndKeepsWarningsOn()
    {
        var dh = IgfxDH.DataHandler;
        // Null is set before SetPreferences, and the finally puts the original handler back for
        // later tests.
        IgfxDH.DataHandler = null;
        try
        {
            Assert.False(new Preferences().SetPreferences());
            foreach (var failing in new DataHandler[] { null, new FailingRead() })
            {
                IgfxDH.DataHandler = failing;
                Assert.False(new Preferences().GetPreferences());
                Assert.True(Preferences.IsProfileWarningMessageEnable());
            }
        }
        finally
        {
            IgfxDH.DataHandler = dh;
        }
    }
}
