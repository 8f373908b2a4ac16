using igfxDHLib;

namespace GfxUI.DataHandler
{
    class IgfxDH
    {
        /// <summary>
        /// the one DH object; settable so a test can put a failing DH in its place
        /// </summary>
        public static igfxDHLib.DataHandler DataHandler = new DataHandlerClass();
    }
}
