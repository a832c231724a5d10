/*
 * Copies the culture and UI culture from one thread and later applies them to another, so code on
 * a callback thread formats values and loads resources like the source thread. StoreCultureInfo
 * must run before RestoreCultureInfo.
 */
namespace CalmeLio.Common.RENBELIX.Common
{
    using System;

    public class MaintainThreadCultureInfo
    {
        private System.Globalization.CultureInfo _CurrentCultureInfo;
        private System.Globalization.CultureInfo _CurrentUICultureInfo;

        public MaintainThreadCultureInfo()
        {
        }

        public void StoreCultureInfo(System.Threading.Thread baseThread)
        {
            try
            {
                _CurrentCultureInfo = baseThread.CurrentCulture;
                _CurrentUICultureInfo = baseThread.CurrentUICulture;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any exception is swallowed, for example from a null thread. The thread's culture may
        /// then be left unchanged, or only partly set if the first assignment succeeded.
        /// </summary>
        public void RestoreCultureInfo(System.Threading.Thread callBackThread)
        {
            try
            {
                callBackThread.CurrentCulture = _CurrentCultureInfo;
                callBackThread.CurrentUICulture = _CurrentUICultureInfo;
            }
            catch (Exception)
            {
            }
        }
    }
}
