/*
 * Bindable holder for one integer, m_intModifyInput, whose setter calls OnPropertyChanged with the
 * property's name.
 */
namespace Emr.EditorSet.Gui
{
    public class clsModifyInput : clsModuelBase
    {
        private int intModifyInput;
        public int m_intModifyInput
        {
            get
            {
                return intModifyInput;
            }
            set
            {
                intModifyInput = value;
                OnPropertyChanged("m_intModifyInput");
            }
        }
    }
}
