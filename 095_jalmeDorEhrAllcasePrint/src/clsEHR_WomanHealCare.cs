/*
 * Adds a women's health care entry that holds no records of its own: its list is always empty, and
 * each print step only calls the base class.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.Allcase.Print
{
    /// <summary>
    /// 妇女保健
    /// </summary>
    public class clsEHR_WomanHealCare : clsDataBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsEHR_WomanHealCare()
        {
            // The bill name matches the strParentNodeName that the antenatal and postpartum record
            // classes set; no parent node is set here.
            this.strBillName = "妇女保健";
            this.strClassName = "妇女保健";
            this._ImageIndex = 1;
        }

        /// <summary>
        /// 获取主记录
        /// </summary>
        /// <param name="objP"></param>
        /// <returns></returns>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            // An empty array rather than null, unlike the record classes, which leave null when
            // nothing is found; the base call then runs as usual.
            this._objDataArr = new clsMainData_VO[0];
            return base.m_mthGetMainData(objP);
        }

        #region   以下代码取自tableprint,增加代码后调试通过
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            base.m_mthBeginPrint(objMD, pdc);
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            base.m_mthPrintPage(e);
        }

        public override void m_mthEndPrint()
        {
            base.m_mthEndPrint();
        }
        #endregion
    }
}
