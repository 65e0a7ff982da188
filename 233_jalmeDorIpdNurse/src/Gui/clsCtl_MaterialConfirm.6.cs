/*
 * Copies a patient record into the text boxes of the viewer's patient control, formatting dates
 * and money and counting days since m_dtInHjalriria, and leaves the screen untouched when that
 * control is absent.
 */
using System;
using System.Windows.Forms;
using jalmeDor;


namespace jalmeDor.Ipd.Nurse.Gui
{
    public partial class clsCtl_MaterialConfirm : jalmeDor.Base.Gui.clsController_Base, IDisposable
    {
        private void BindTheObjPatinet(jalmeDor.Ipd.ValueObject.clsBIHPatientInfo m_objPatient)
        {
            if (m_objViewer.m_ctlPatient != null)
            {
                m_objViewer.m_ctlPatient.m_txtRegisterid.Text = m_objPatient.m_strRegisterID;
                m_objViewer.m_ctlPatient.m_txtInHjalririaNo.Text = m_objPatient.m_strInHjalririaNo;
                // The number goes into Tag as well as Text, so a copy is kept apart from the
                // editable text.
                m_objViewer.m_ctlPatient.m_txtInHjalririaNo.Tag = m_objPatient.m_strInHjalririaNo;
                m_objViewer.m_ctlPatient.m_txtName.Text = m_objPatient.m_strPatientName;
                m_objViewer.m_ctlPatient.m_txtSex.Text = m_objPatient.m_strSex;
                m_objViewer.m_ctlPatient.m_txtPayType.Text = m_objPatient.m_strPayTypeName;
                // DateTime.MinValue is treated as no date, so both the date box and the day count
                // are blanked.
                if (m_objPatient.m_dtInHjalriria != DateTime.MinValue)
                {                        
                    m_objViewer.m_ctlPatient.m_txtInHjalririaDate.Text = m_objPatient.m_dtInHjalriria.ToString("yyyy-MM-dd");
                    // Subtracting the Date parts counts calendar days and ignores the time of day:
                    // 23:00 on the 1st to 08:00 on the 3rd gives 2.
                    TimeSpan ts = DateTime.Now.Date - m_objPatient.m_dtInHjalriria.Date;
                    m_objViewer.m_ctlPatient.m_txtInDays.Text = jalmeDor.Ipd.ValueObject.clsConverter.ToString(ts.Days);
                }
                else
                {
                    m_objViewer.m_ctlPatient.m_txtInHjalririaDate.Text = "";
                    m_objViewer.m_ctlPatient.m_txtInDays.Text = "";
                }
                m_objViewer.m_ctlPatient.m_txtState.Text = m_objPatient.m_strInpatientState;
                // The "0.00" format always shows two decimals, so 12.5 becomes "12.50".
                m_objViewer.m_ctlPatient.m_txtPreMoney.Text = m_objPatient.m_decPreMoney.ToString("0.00");
                m_objViewer.m_ctlPatient.m_txtUseMoney.Text = m_objPatient.m_decPreUseMoney.ToString("0.00");
                m_objViewer.m_ctlPatient.m_txtPrePayMoney.Text = m_objPatient.m_decPrePayMoney.ToString("0.00");
                // The box shows the sum of the two amounts, so 100.2 plus 5 shows as "105.20".
                m_objViewer.m_ctlPatient.m_txtClearMoney.Text = Convert.ToDecimal(m_objPatient.m_decClearMoney + m_objPatient.m_decVerticalMoney).ToString("0.00");
                // Only the second part is trimmed, and the two strings are joined with no
                // separator.
                m_objViewer.m_ctlPatient.m_txtREMARKNAME.Text = m_objPatient.m_strREMARKNAME_VCHR + m_objPatient.m_strDES_VCHR.Trim();
                m_objViewer.m_ctlPatient.m_txtLIMITRATE_MNY.Text = m_objPatient.m_dblLIMITRATE_MNY.ToString("0.00");
                m_objViewer.m_ctlPatient.m_txtDiagnose.Text = m_objPatient.m_strDiagnose;
            }
            else
            {
                // When there is no patient control, no field is set.
                return;
            }
        }
    }
}
