/*
 * This partial form answers the base form's inactive-record hooks and handles a few UI events.
 * Reusing a selected inactive record shows its deleted detail by register id and formatted open
 * date. Preview does nothing, and the all-inactive lookup returns null. A timer blinks the
 * query-tip label between two colors, and a radio button stores "1" or "0" in a group box Tag.
 * m_mthInitSignDataXML builds two XML strings for digital signing: one from the real record and
 * one from a skeleton copy with empty objects in arrays of matching length.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    #region 引用命名空间
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.ValueObject;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    #endregion

    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        #region Variables
        #endregion

        #region Properties
        #endregion

        #region Interface Implementation


        #endregion

        #region Events Processing

        /// <summary>
        /// Returns true only when a record was given and its detail was shown. A null selection
        /// returns false and calls nothing.
        /// </summary>
        protected override bool m_blnSubReuse(clsInactiveRecordInfo_VO p_objSelectedValue)
        {
            bool blnRst = false;

            if (p_objSelectedValue != null)
            {
                // The open date uses the 24-hour "yyyy-MM-dd HH:mm:ss" pattern, so 2:05 PM becomes
                // "14:05:00" in the time part.
                m_mthDiaplayDeletedDetail(p_objSelectedValue.m_StrRegisterId,
                      p_objSelectedValue.m_DtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"));
                blnRst = true;
            }

            return blnRst;
        }

        protected override void m_mthSubPreviewInactiveRecord(IWin32Window p_infOwner, clsInactiveRecordInfo_VO p_objSelectedValue)
        {

        }

        protected override clsInactiveRecordInfo_VO[] m_objSubGetAllInactiveInfo(clsInactiveRecordInfo_VO p_objSelectedValue)
        {
            // Callers get null here, not an empty array, so they must check for null before
            // iterating.
            return null;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Writes the row count of the other-diagnosis table into the main diagnosis box; three
            // rows give the text "3".
            txtMainDiagnosis.Text = this.m_dtbOtherDiagnosis.Rows.Count.ToString();
        }

        private void m_timShowTips_Tick(object sender, EventArgs e)
        {
            // If the label starts in any color other than these two, neither branch runs and the
            // label never blinks.
            if (m_lblQueryTips.ForeColor == SystemColors.ActiveCaption)
            {
                m_lblQueryTips.ForeColor = Color.Red;
            }
            else if (m_lblQueryTips.ForeColor == Color.Red)
            {
                m_lblQueryTips.ForeColor = SystemColors.ActiveCaption;
            }
        }

        private void m_rdbSingleDiseaseType_CheckedChanged(object sender, EventArgs e)
        {
            // Any unchecked state, including when the other option is picked, sets "0"; the Tag
            // holds a string, not a bool.
            if (m_rdbSingleDiseaseTypeY.Checked)
            {
                this.m_grbSingleDiseaseType.Tag = "1";
            }
            else
            {
                this.m_grbSingleDiseaseType.Tag = "0";
            }
        }

        protected void m_mthInitSignDataXML(clsInHjalririaMainRecord_Collection p_objContent)
        {
            clsInHjalririaMainRecord_Collection objContentValue = p_objContent as clsInHjalririaMainRecord_Collection;
            // A null input returns early and leaves both signing XML fields at their previous
            // values.
            if (objContentValue == null)
            {
                return;
            }
            // The skeleton copies only the shape of the record. For example, a source with 2
            // babies gives 2 default baby objects, while null or empty arrays stay null.
            clsInHjalririaMainRecord_Collection objStructValue = new clsInHjalririaMainRecord_Collection();
            objStructValue.m_objMain = new clsInHjalririaMainRecord_Main();
            objStructValue.m_objContent = new clsInHjalririaMainRecord_Content();

            objStructValue.m_objChemotherapyArr = null;
            if (p_objContent.m_objChemotherapyArr != null && p_objContent.m_objChemotherapyArr.Length > 0)
            {
                objStructValue.m_objChemotherapyArr = new clsInHjalririaMainRecord_Chemotherapy[p_objContent.m_objChemotherapyArr.Length];

                for (int index = 0; index < objStructValue.m_objChemotherapyArr.Length; index++)
                {
                    objStructValue.m_objChemotherapyArr[index] = new clsInHjalririaMainRecord_Chemotherapy();
                }
            }

            objStructValue.m_objBabyArr = null;
            if (p_objContent.m_objBabyArr != null && p_objContent.m_objBabyArr.Length > 0)
            {
                objStructValue.m_objBabyArr = new clsInHjalririaMainRecord_Baby[p_objContent.m_objBabyArr.Length];

                for (int index = 0; index < objStructValue.m_objBabyArr.Length; index++)
                {
                    objStructValue.m_objBabyArr[index] = new clsInHjalririaMainRecord_Baby();
                }
            }
            objStructValue.m_objDiagnosisArr = null;
            if (p_objContent.m_objDiagnosisArr != null && p_objContent.m_objDiagnosisArr.Length > 0)
            {
                objStructValue.m_objDiagnosisArr = new clsInHjalririaMainRecord_Diagnosis[p_objContent.m_objDiagnosisArr.Length];

                for (int index = 0; index < objStructValue.m_objDiagnosisArr.Length; index++)
                {
                    objStructValue.m_objDiagnosisArr[index] = new clsInHjalririaMainRecord_Diagnosis();
                }
            }
            // Both strings come from the same serializer: the first holds the real values, and the
            // second holds the same layout filled with default objects.
            this.m_strDigitalSignDataXML = this.m_strGetRecordContentXML(objContentValue);
            this.m_strDigitalSignDataXML_Struct = this.m_strGetRecordContentXML(objStructValue);
        }

        #endregion
    }
}
