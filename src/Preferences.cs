using System;
using igfxDHLib;

namespace GfxUI.DataHandler
{
    class Preferences
    {
        public _CUI_PREFERENCES PrefInfo;

        public Preferences()
        {
            PrefInfo = new _CUI_PREFERENCES();
        }
        /// <summary>
        /// gets Preferences from DH
        /// </summary>
        public bool GetPreferences()
        {
            // A failed read returns false; PrefInfo may then hold defaults or stale values.
            try
            {
                uint status = IgfxDH.DataHandler.get_Preferences(ref PrefInfo);
                return status == 0;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Sets Preferences of DH
        /// </summary>
        public bool SetPreferences()
        {
            try
            {
                // Saves whatever PrefInfo holds, so UpdatePreferences must run first for UI edits
                // to persist.
                IgfxDH.DataHandler.set_Preferences(ref PrefInfo, 0u);

                ulong flag = IgfxDH.DataHandler.LaunchTrayExe;
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Update's Preferences from ui
        /// </summary>
        /// <param name="newPreferences"></param>
        public void UpdatePreferences(ref _CUI_PREFERENCES newPreferences)
        {
            PrefInfo = newPreferences;
        }

        /// <summary>
        /// Update's Preferences to global data
        /// </summary>
        /// <param name="profileData"></param>
        public void UpdatePreferenceInfoToProfile(ref _CUI_PROFILE_DATA profileData)
        {
            // Overwrites the profile's preferences with the current PrefInfo.
            profileData.OptionsInfo.Preferences = PrefInfo;
        }

        /// <summary>
        /// use this flag to decide colour shifting UI controls for windows 8 and above
        /// </summary>
        /// <returns> return true if OS is windows8 and above else return false</returns>
        public bool IsOsWin8AndAbove()
        {
            return Convert.ToBoolean(IgfxDH.DataHandler.IsOSWin8andAbove);
        }

      
        public static bool IsProfileWarningMessageEnable()
        {
            // Defaults to true, so profile warnings stay on when the read fails or throws.
            bool ret = true;
            try
            {
                // Reads into a fresh local struct so the instance's PrefInfo is not touched.
                _CUI_PREFERENCES pref;
                pref = new _CUI_PREFERENCES();
                uint status = IgfxDH.DataHandler.get_Preferences(ref pref);
                if (status == 0) ret = Convert.ToBoolean(pref.bEnableProfilesWarningMsgs);
            }
            catch (Exception)
            {
            }

            return ret;
        }
    }
}
