/*
 * Event arguments carrying one boolean, Cancal, that handlers can set and raisers read.
 */
using System;

namespace jalmeDor.Ehr.Control
{
    public class EventItemPreSelectedArgs : EventArgs
    {
        bool cancal;
        public bool Cancal
        {
            get { return cancal; }
            set { cancal = value; }
        }
    }
}
