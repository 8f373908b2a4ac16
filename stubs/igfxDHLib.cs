// Stand-in for the graphics driver's data handler (DH) COM library, which can't be had here.
// Holds only what GfxUI calls; preferences are kept in memory.
using System;

namespace igfxDHLib
{
    public struct _CUI_PREFERENCES
    {
        public int bEnableProfilesWarningMsgs;
    }

    public struct _CUI_OPTIONS_INFO
    {
        public _CUI_PREFERENCES Preferences;
    }

    public struct _CUI_PROFILE_DATA
    {
        public _CUI_OPTIONS_INFO OptionsInfo;
    }

    public interface DataHandler
    {
        uint get_Preferences(ref _CUI_PREFERENCES pref);
        void set_Preferences(ref _CUI_PREFERENCES pref, uint flags);
        ulong LaunchTrayExe { get; }
        uint IsOSWin8andAbove { get; }
    }

    public class DataHandlerClass : DataHandler
    {
        _CUI_PREFERENCES saved;

        public uint get_Preferences(ref _CUI_PREFERENCES pref)
        {
            pref = saved;
            return 0;
        }

        public void set_Preferences(ref _CUI_PREFERENCES pref, uint flags)
        {
            saved = pref;
        }

        // No tray program is here to launch.
        public ulong LaunchTrayExe => 0;

        public uint IsOSWin8andAbove => OperatingSystem.IsWindowsVersionAtLeast(6, 2) ? 1u : 0u;
    }
}
