// 与 175_talvaNex/src/ShowPropertyAttribute.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;

namespace Base.Nurse.Report
{
    /// <summary>
    /// Holds a single show flag, set by the constructor and changeable later.
    /// </summary>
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
