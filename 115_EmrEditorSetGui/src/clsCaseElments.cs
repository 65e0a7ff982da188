/*
 * Bindable row model for a case element: item ID, value code, name, block ID and an editable flag.
 * Each setter stores the value and calls OnPropertyChanged with the property's own name.
 * m_strEditable is a text label derived from m_intEditable.
 */
namespace Emr.EditorSet.Gui
{
    public class clsCaseElments : clsModuelBase
    {

        private string strITEMID_VCHR;
        public string m_strITEMID_VCHR
        {
            get
            {
                return strITEMID_VCHR;
            }
            set
            {
                strITEMID_VCHR = value;
                OnPropertyChanged("m_strITEMID_VCHR");
            }
        }

        private string strValueCode_VCHR;
        public string m_strValueCode_VCHR
        {
            get
            {
                return strValueCode_VCHR;
            }
            set
            {
                strValueCode_VCHR = value;
                OnPropertyChanged("m_strValueCode_VCHR");
            }
        }

        private string strItemName_VCHR;
        public string m_strItemName_VCHR
        {
            get
            {
                return strItemName_VCHR;
            }
            set
            {
                strItemName_VCHR = value;
                OnPropertyChanged("m_strItemName_VCHR");
            }
        }

        private string strBlockID_VCHR;
        public string m_strBlockID_VCHR
        {
            get
            {
                return strBlockID_VCHR;
            }
            set
            {
                strBlockID_VCHR = value;
                OnPropertyChanged("m_strBlockID_VCHR");
            }
        }


        private string strEditable_VCHR;
        public string m_strEditable
        {
            get
            {
                // Recomputed on every read: 0 gives "只读", and any other value, such as 1 or -1,
                // gives "可写". A value passed to the setter is therefore overwritten on the next
                // get, and setting m_intEditable raises no notification for this label.
                if (this.m_intEditable == 0)
                    strEditable_VCHR = "只读"; 
                else
                    strEditable_VCHR = "可写";
                return strEditable_VCHR;
            }
            set
            {
                strEditable_VCHR = value; 
                OnPropertyChanged("m_strEditable");
            }
        }

        private int intEditable;
        public int m_intEditable
        {
            get
            {
                return intEditable;
            }
            set
            {
                intEditable = value;
                OnPropertyChanged("m_intEditable");
            }
        }

    }
}
