/*
 * Carries four operation and anesthesia time values as plain strings, so no format or
 * start-before-end ordering is checked.
 */
namespace jalmeDor.Ins.SDJNYB.Gui
{
    class OprnDataItem
    {
        public string str手术开始时间
        {
            get;
            set;
        }
        public string str手术结束时间
        {
            get;
            set;
        }
        public string str麻醉开始时间
        {
            get;
            set;
        }

        public string str麻醉结束时间
        {
            get;
            set;
        }
    }
}
