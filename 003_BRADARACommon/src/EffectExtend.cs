/*
 * Runs a UI effect by polling a callback. The callback runs once at once, then again on every tick
 * of a Windows Forms timer until it returns true. The ticks run on the UI thread that owns the
 * message loop, so the callback may touch the control directly.
 */
using DSkin.Controls;
using DSkin.DirectUI;
using System;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using BRADARA.Common.Libs;

namespace BRADARA.Common
{
    public static class EffectExtend
    {
        /// <summary>
        /// (this T t,Func<T,bool> callback)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DskinDoEffect<T>(this T t, Func<T, bool> callback, int speed = 100) where T : DSkinBaseControl
        {
            // The first call is synchronous, so an effect that is already finished never creates
            // or starts a timer.
            if (callback(t)) return;
            System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
            // Out-of-range intervals fall back to the default, so 0 or 5000 both become 100 ms.
            if (speed < 1 || speed > 1000) speed = 100;
            timer1.Interval = speed;
            timer1.Tick += (s, a) =>
            {
                bool result = false;
                if (callback != null)
                {
                    result = callback(t);
                    if (result)
                    {
                        // Stopping here is the only exit; a callback that never returns true keeps
                        // the timer ticking.
                        timer1.Stop();
                    }
                }
            };
            if (callback != null)
            {
                timer1.Start();
            }
        }
    }
}
