/*
 * Sets up the partial form for a main inpatient record: the constructor builds the controls,
 * domain object, data tables, record collection, signature bindings and the occupation list, then
 * leaves every control read-only until a record is opened. The base-class overrides report no
 * approval type and an empty recorder ID. The fields hold the open state, the current record date,
 * the register ID and the date-check and change flags.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Doctor.FirstPage.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// FileName: frmInHjalririaMainRecord_cydavan.cs
    /// Summary description for frmInHjalririaMainRecord_cydavan.
    /// </summary>
    public partial class frmInHjalririaMainRecord_cydavan : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, PublicFunction
    {
        public frmInHjalririaMainRecord_cydavan()
        {
            // Must run first, because every later step refers to controls that it creates.
            InitializeComponent();

            //设置窗体类型
            intFormType = 1;

            m_mthSetRichTextBoxAttribInControl(this);

            m_objDomain = new clsInHjalririaMainRecordDomain_cydavan();
            //定义DataTable
            m_mthInitDataTable();

            m_strOpenDate = null;
            m_bolIfHasSave = false;
            //创建collection
            m_objCollection = new jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Collection();
            //还未打开记录前，所有控件均为只读状态。
            m_mthSetControlReadOnly(this, true);
            m_objSign = new jalmeDor.Emr.Signature.Gui.clsEmrSignToolCollection();
            // The four arrays match by position, one entry per button and text box pair; only the
            // fifth pair (m_cmdSign with m_txtSign) gets true, and txtQCNurse and txtRespNurse get
            // 2 where the others get 1.
            m_objSign.m_mthBindEmployeeSign(
            new System.Windows.Forms.Control[] { m_cmdAttendInForAdvancesStudyDt, m_cmdQCNurse, m_cmdCoder, m_cmdDoctor, m_cmdSign, m_cmdDirectorDt, m_cmdSubDirectorDt, m_cmdQCDt, m_cmdDt, m_cmdRespNurse, m_cmdInHjalririaDt, m_cmdIntern },
            new System.Windows.Forms.Control[] { txtAttendInForAdvancesStudyDt, txtQCNurse, txtCoder, txtDoctor, m_txtSign, txtDirectorDt, txtSubDirectorDt, txtQCDt, txtDt, txtRespNurse, txtInHjalririaDt, txtIntern },
            new int[] { 1, 2, 1, 1, 1, 1, 1, 1, 1, 2, 1, 1 },
            new bool[] { false, false, false, false, true, false, false, false, false, false, false, false });

            //获得医生工作中心样式
            m_objShareDomain = new clsOperationRecordDoctorShareDomain();

            //-----------------获得与费用类别关系
            m_objDomain.m_lngGetRelationPayTypeList(out m_dtbPayTypeRelation);

            // Runs after m_objDomain is created, because it reads the occupation dictionary
            // through it.
            m_mthInitOccupation();

            // The commit button is shown only when the logged-in employee passes the role check
            // for "病案室".
            m_cmdCommit.Visible = clsEmrPublicMethod.s_blnCheckLoginEmpRole("病案室");
        }


        //设置职业
        void m_mthInitOccupation()
        {
            DataTable m_dataTable = null;

            // The dictionary comes back through the out parameter and is then bound as the data
            // source of the occupation box.
            m_objDomain.m_lngGetOccupationDict(out m_dataTable);
            m_txtOccupation.m_mthBindingSource_Defined(m_dataTable);
        }


        #region PublicFunction 成员

        protected override jalmeDor.Emr.Base.Gui.frmHRPBaseForm.enmApproveType m_EnmAppType
        {
            // Always returns eApproveNone, whatever record is open.
            get { return jalmeDor.Emr.Base.Gui.frmHRPBaseForm.enmApproveType.eApproveNone; }
        }

        protected override string m_StrRecorder_ID
        {

            get { return ""; }
        }
        #endregion

        #region 变量定义
        private bool m_blOpen = true;

        /// <summary>
        /// 记录当前打开的记录的日期
        /// </summary>
        private String m_strCurrentOpenDate = "";

        /// <summary>
        /// 和His/His临床路径关联 门诊号/住院号/病人id
        /// </summary>
        string m_strRegisterID = "";

        /// <summary>
        /// 以免保存同一记录的日期请检测日期，一个页面中只弹出一次提示框
        /// </summary>
        private bool m_blnIsDateRight = true;

        //触发日期改变事件使用
        private bool m_bolIfChange = true;

        private string strControl = string.Empty;

        //初始化PPD
        jalmeDor.Pub.PrintPreview.frmPrintPreviewDialog ppdPrintPreview = new jalmeDor.Pub.PrintPreview.frmPrintPreviewDialog();

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components, so it is checked before
            // disposing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
