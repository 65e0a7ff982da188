/*
 * Attribute holding one Show flag, set by the constructor and readable or changeable through the
 * Show property.
 */
using System;

namespace talvaNex
{
    public class ShowPropertyAttribute : Attribute
    {
        protected bool fShow = false;
        public ShowPropertyAttribute(bool show)
        {
            fShow = show;
        }
        public bool Show
        {
            get { return fShow; }
            set { fShow = value; }
        }
    }
}
