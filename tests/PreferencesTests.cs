using System;
using GfxUI.DataHandler;
using igfxDHLib;
using Xunit;

public class PreferencesTests
{
    static _CUI_PREFERENCES Save(int flag)
    {
        var edits = new _CUI_PREFERENCES { bEnableProfilesWarningMsgs = flag };
        var ui = new Preferences();
        ui.UpdatePreferences(ref edits);
        ui.SetPreferences();
        var read = new Preferences();
        read.GetPreferences();
        return read.PrefInfo;
    }

    [Theory]
    [InlineData(1)]
    [InlineData(0)]
    public void SavedPreferencesReadBack(int flag)
    {
        Assert.Equal(flag, Save(flag).bEnableProfilesWarningMsgs);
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

    [Fact]
    public void FailingDataHandlerKeepsValuesAndWarningsOn()
    {
        Save(0);
        var dh = IgfxDH.DataHandler;
        IgfxDH.DataHandler = null;
        try
        {
            var prefs = new Preferences();
            var edits = new _CUI_PREFERENCES { bEnableProfilesWarningMsgs = 7 };
            prefs.UpdatePreferences(ref edits);
            prefs.GetPreferences();
            Assert.Equal(7, prefs.PrefInfo.bEnableProfilesWarningMsgs);
            Assert.True(Preferences.IsProfileWarningMessageEnable());
        }
        finally
        {
            IgfxDH.DataHandler = dh;
        }
    }
}
