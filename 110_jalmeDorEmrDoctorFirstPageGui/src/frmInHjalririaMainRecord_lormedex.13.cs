/*
 * Handles several events of the first-page record form and builds the text snapshots used for
 * digital signing. A timer makes the query tip label blink. A radio button stores the
 * single-disease choice as a string in its group box Tag. The sign-data method passes both the
 * filled record and a blank copy of the same shape through m_strGetRecordContentXML, and keeps the
 * two results in form fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_lormedex : frmHRPBaseForm,PublicFunction
    {
        private void m_ctlEmrPatientInfo_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 提示信息颜色闪烁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_timShowTips_Tick(object sender, EventArgs e)
        {
            // Each tick swaps between the two colors. A label in any other color stays unchanged,
            // so blinking only works if the label starts as ActiveCaption or Red.
            if (m_lblQueryTips.ForeColor == SystemColors.ActiveCaption)
            {
                m_lblQueryTips.ForeColor = System.Drawing.Color.Red;
            }
            else if (m_lblQueryTips.ForeColor == System.Drawing.Color.Red)
            {
                m_lblQueryTips.ForeColor = SystemColors.ActiveCaption;
            }
        }

        private void txtPathologyDiagnosis_Leave(object sender, EventArgs e)
        {
        }

        private void m_rdbSingleDiseaseType_CheckedChanged(object sender, EventArgs e)
        {
            // Tag gets "1" only when the Y button is checked, and "0" in every other case, so a
            // group with neither button checked also reads as "0".
            if (m_rdbSingleDiseaseTypeY.Checked)
            {
                m_grbSingleDiseaseType.Tag = "1";
            }
            else
            {
                m_grbSingleDiseaseType.Tag = "0";
            }
        }

        /// <summary>
        /// 初始化数字签名时画面上的XML文件内容到全局变量中
        /// </summary>
        protected  void m_mthInitSignDataXML(clsInHjalririaMainRecord_Collection p_objContent )
        {
            // With no record, both sign-data fields keep whatever they held before.
            if (p_objContent == null)
            {
                return;
            }

            // Builds a blank collection whose arrays match the source in length but hold only new,
            // empty items. For example, a record with 2 diagnoses gives a copy with 2 empty
            // diagnosis objects.
            clsInHjalririaMainRecord_Collection objContentTemp = new clsInHjalririaMainRecord_Collection();
            objContentTemp.m_objMain = new clsInHjalririaMainRecord_Main();
            objContentTemp.m_objContent = new clsInHjalririaMainRecord_Content();

            objContentTemp.m_objChemotherapyArr = null;
            // A null or zero-length source array leaves the copy's array null rather than empty.
            if (p_objContent.m_objChemotherapyArr != null && p_objContent.m_objChemotherapyArr.Length > 0)
            {
                objContentTemp.m_objChemotherapyArr = new clsInHjalririaMainRecord_Chemotherapy[p_objContent.m_objChemotherapyArr.Length];
                for (int i = 0; i < objContentTemp.m_objChemotherapyArr.Length; i++)
                {
                    objContentTemp.m_objChemotherapyArr[i] = new clsInHjalririaMainRecord_Chemotherapy();
                }
            }

            objContentTemp.m_objBabyArr = null;
            if (p_objContent.m_objBabyArr != null && p_objContent.m_objBabyArr.Length > 0)
            {
                objContentTemp.m_objBabyArr = new clsInHjalririaMainRecord_Baby[p_objContent.m_objBabyArr.Length];
                for (int i = 0; i < objContentTemp.m_objBabyArr.Length; i++)
                {
                    objContentTemp.m_objBabyArr[i] = new clsInHjalririaMainRecord_Baby();
                }
            }

            objContentTemp.m_objDiagnosisArr = null;
            if (p_objContent.m_objDiagnosisArr != null && p_objContent.m_objDiagnosisArr.Length > 0)
            {
                objContentTemp.m_objDiagnosisArr = new clsInHjalririaMainRecord_Diagnosis[p_objContent.m_objDiagnosisArr.Length];
                for (int i = 0; i < objContentTemp.m_objDiagnosisArr.Length; i++)
                {
                    objContentTemp.m_objDiagnosisArr[i] = new clsInHjalririaMainRecord_Diagnosis();
                }
            }

            // The first field holds the record as filled in, and the second holds the blank copy
            // that shares its array sizes.
            m_strDigitalSignDataXML = m_strGetRecordContentXML(p_objContent);
            m_strDigitalSignDataXML_Struct = m_strGetRecordContentXML(objContentTemp);
        }
    }
}
