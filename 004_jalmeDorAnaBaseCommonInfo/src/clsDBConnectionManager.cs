/*
 * Tracks whether the database can be reached, using a clsWatchDog whose ActiveTested event reports
 * each check. Init subscribes to that event and starts the watchdog, and Stop stops it. Until the
 * first event arrives, every read of IsDBAvailable runs dog.Test() itself. Each event stores the
 * reported value and raises DbReconnected or DbDisconnected only when it differs from the previous
 * report.
 */
#region Using

using System;
#endregion


namespace jalmeDor.Ana.Base.CommonInfo
{
    public class clsDBConnectionManager
    {
        internal static bool blnIsDBAvailable = false;

        public static bool IsDBAvailable
        {
            get
            {
                if (!blnTested)
                {
                    blnIsDBAvailable = dog.Test();
                }
                return blnIsDBAvailable;
            }
        }

        static clsWatchDog dog = new clsWatchDog();

        static bool blnTested = false;

        static bool blnLastResult = false;
        public static void Init()
        {
            dog.ActiveTested += new EventHandler<clsDBStatusEventArgs>(m_mthDo);
            dog.Start();
        }

        public static void Stop()
        {
            dog.Stop();
        }

        static void m_mthDo(object sender,clsDBStatusEventArgs e)
        {
            blnTested = true;

            blnIsDBAvailable = e.Available;

            // blnLastResult starts false, so a first report of false raises nothing and a first
            // report of true raises DbReconnected.
            if (blnIsDBAvailable != blnLastResult)
            {
                if (blnIsDBAvailable)
                {
                    if (DbReconnected != null)
                    {
                        DbReconnected(null,null);
                    }
                }
                else
                {
                    if (DbDisconnected != null)
                    {
                        DbDisconnected(null, null);
                    }
                }
            }

            blnLastResult = blnIsDBAvailable;
        }

        public static EventHandler DbDisconnected;

        public static EventHandler DbReconnected;
       
    }
}
