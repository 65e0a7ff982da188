/*
 * Holds string settings such as font, width, header text and mapping name in private fields, plus
 * two public fields, with no conversion or checking. Each GetX method stores its argument and the
 * matching SetX method returns it, so callers write with Get and read with Set.
 */
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using Microsoft.Win32;
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    public class clsStoreXML 
    {
        private string name;
        public string m_strHeaderTextSrc = "";
        public clsStoreXML()
        {
        }
        /// <summary>
        /// Stores the name for SetName to return; until this is called, SetName returns null.
        /// </summary>
        public void GetName(string name)
        {
            this.name = name;
        }

        public string SetName()
        {
            return this.name;
        }
        private string font;
        public void GetFont(string font)
        {
            this.font = font;
        }

        public string SetFont()
        {
            return this.font;
        }
        /// <summary>
        /// Kept as a string, not a bool, so any text passed in comes back unchanged.
        /// </summary>
        private string m_blnGobleSet;
        public void GetM_blnGobleSet(string m_blnGobleSet)
        {
            this.m_blnGobleSet = m_blnGobleSet;
        }

        public string SetM_blnGobleSet()
        {
            return m_blnGobleSet;
        }
        private string m_blnUnderLineDST;
        public void GetM_blnUnderLineDST(string m_blnUnderLineDST)
        {
            this.m_blnUnderLineDST = m_blnUnderLineDST;
        }

        public string SetM_blnUnderLineDST()
        {
            return m_blnUnderLineDST;
        }
        private string MappingName;
        public void GetMappingName(string MappingName)
        {
            this.MappingName = MappingName;
        }

        public string SetMappingName()
        {
            return MappingName;
        }
        private string width;
        public void GetWidth(string width)
        {
            this.width = width;
        }

        public string SetWidth()
        {
            return width;
        }
         /// <summary>
         /// Filled by GetHeadText and kept apart from the public m_strHeaderTextSrc field, which no
         /// method here reads or writes.
         /// </summary>
         private string headtext;
        public void GetHeadText(string text)
        {
            this.headtext = text;
        }

        public string SetHeadText()
        {
            return headtext;
        }
        private string customer;
        public void GetCustomer(string customer)
        {
            this.customer = customer;
        }

        public string SetCustomer()
        {
            return customer;
        } 
        
       /// <summary>
       /// Starts false and is read and set directly.
       /// </summary>
       public bool m_blnIsCutomCol = false;//是否自定义表格

    }
}
