/*
 * Builds a partial WinForms record form, based on frmHRPBaseForm, whose constructor wires
 * everything up in a fixed order. It creates the domain object first, because the pay-type lookup
 * and the occupation dictionary load both read data through it. The form then opens with its
 * controls read-only and twelve sign buttons bound to their text boxes. The commit button appears
 * only for a login with the 病案室 role. The approval type is reported as 归档 and the recorder ID as
 * an empty string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.PrintPreview;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
	public partial class frmInHjalririaMainRecord_lormedex : Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction
    {
        #region 变量

        private bool m_blOpen = true;
        private string m_strRegisterID = "";
        private bool m_blnIsDateRight = true;
        private bool m_bolIfChange = true;
        private string strControl = string.Empty;
        private jalmeDor.Pub.PrintPreview.frmPrintPreviewDialog ppdPrintPreview = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialog();
        private string m_strCurrentOpenDate = "";
        #endregion

        #region 构造函数
        public frmInHjalririaMainRecord_lormedex()
		{
			InitializeComponent();
			intFormType=1;
            this.m_mthSetRichTextBoxAttribInControl(this);

            m_objDomain = new clsInHjalririaMainRecordDomain_lormedex();
            m_mthInitDataTable();
            m_strOpenDate = null;
            m_bolIfHasSave = false;

            m_objCollection = new clsInHjalririaMainRecord_Collection();
            // The form itself is passed with true, so it opens read-only.
            this.m_mthSetControlReadOnly(this, true);

            m_objSign = new jalmeDor.Emr.Signature.Gui.clsEmrSignToolCollection();
            // The four arrays are matched by position and each holds twelve entries, so adding or
            // removing a signer means editing all four at the same index. m_cmdSign pairs with
            // m_txtSign and is the only entry set to true. The second and tenth entries (QC nurse,
            // responsible nurse) take 2 where the others take 1.
            m_objSign.m_mthBindEmployeeSign(new System.Windows.Forms.Control[] { m_cmdAttendInForAdvancesStudyDt,m_cmdQCNurse,m_cmdCoder,m_cmdDoctor, m_cmdSign,
                                                                m_cmdDirectorDt,m_cmdSubDirectorDt,m_cmdQCDt,m_cmdDt,m_cmdRespNurse,
                                                                m_cmdInHjalririaDt,m_cmdIntern},
                                            new System.Windows.Forms.Control[] { txtAttendInForAdvancesStudyDt,txtQCNurse,txtCoder,txtDoctor, m_txtSign,
                                                                txtDirectorDt,txtSubDirectorDt,txtQCDt,txtDt,txtRespNurse,
                                                                txtInHjalririaDt,txtIntern},
                                            new int[]{1,2,1,1,1,
                                                            1,1,1,1,2,
                                                            1,1},
                                            new bool[]{false,false,false,false,true,
                                                            false,false,false,false,false,
                                                            false,false});
            m_objShareDomain = new clsOperationRecordDoctorShareDomain();
            // m_dtbPayTypeRelation is filled through the out parameter, so this must follow the
            // creation of m_objDomain above.
            m_objDomain.m_lngGetRelationPayTypeList(out m_dtbPayTypeRelation);

            this.m_mthInitOccupation();

            //病案室医师退回
            this.m_cmdCommit.Visible = clsEmrPublicMethod.s_blnCheckLoginEmpRole("病案室");
            
        }

        /// <summary>
        /// Fetches the occupation dictionary table from m_objDomain and binds it to
        /// m_txtOccupation, so it depends on m_objDomain already being set.
        /// </summary>
        private void m_mthInitOccupation()
        {
            DataTable dbtdirect = null;
            m_objDomain.m_lngGetOccupationDict(out dbtdirect);
            this.m_txtOccupation.m_mthBindingSource_Defined(dbtdirect);
        }
        #endregion
        #region 属性
        protected override jalmeDor.Emr.Base.Gui.frmHRPBaseForm.enmApproveType m_EnmAppType
        {
            get { return frmHRPBaseForm.enmApproveType.归档; }
        }
        protected override string m_StrRecorder_ID
        {
            get
            {
                return "";  //无记录身份
            }
        }
        
        #endregion
        #region IDisposable 成员

        /// <summary>
        /// Disposes the designer's components only when called with disposing true, then always
        /// defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
