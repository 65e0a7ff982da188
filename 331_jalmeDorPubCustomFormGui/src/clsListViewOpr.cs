using System.Windows.Forms;
using jalmeDor;


namespace jalmeDor.Pub.CustomForm.Gui
{
     public class clsListViewOpr : IControlOpr
    {
         #region IControlOpr 成员

         public string Read(Control p_ctl)
         {
             return string.Empty;
         }

         public string ReadXML(Control p_ctl)
         {
             return string.Empty;
         }

         /// <summary>
         /// Clearing does not empty the list; it resets the control to the default employee, so a
         /// cleared form still shows a doctor.
         /// </summary>
         public void Clear(Control p_ctl)
         {
             //修改为默认医生
             Emr.Base.Gui.clsEmrPublicMethod.m_mthSetDefaulEmployee(p_ctl);
         }

         public void Write(Control p_ctl, string p_strValue, string p_strXMLValue)
         {
         }
         #endregion
    }
}
