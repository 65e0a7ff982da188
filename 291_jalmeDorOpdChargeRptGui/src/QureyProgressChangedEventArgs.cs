/*
 * Carries a query's progress percentage to event handlers, and IsCompleted is worked out once from
 * it in the constructor.
 */
using System;
using jalmeDor.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    internal class QureyProgressChangedEventArgs : EventArgs
    {
        private int progress;

        private bool isCompleted;

        public int Progress
        {
            get
            {
                return this.progress;
            }
        }

        public bool IsCompleted
        {
            get
            {
                return this.isCompleted;
            }
        }

        public QureyProgressChangedEventArgs(int p)
        {
            this.progress = p;
            // Any value of 100 or more counts as complete, so both 100 and 120 set IsCompleted to
            // true.
            this.isCompleted = p >= 100;
        }
    }
}
