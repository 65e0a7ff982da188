/*
 * Moves the periodic health questionnaire between its form and the data layer.
 * m_lngAddPeriodHealthQuestion reads every field of the form into one VO and then either inserts
 * or updates it. Two labels on the form serve as state: m_lblSeries holds the health-check series
 * id, and m_lblFlag holds the primary key of the saved row, empty until the first insert. After a
 * successful save the questionnaire is queried again by series id. The lookup methods fill
 * DataTables for the form's pick lists by passing straight through to the domain object.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_PeriodHealthQuestion : clsController_Base
    {
        public clsCtl_PeriodHealthQuestion()
        {
            m_objDomain = new clsDcl_PeriodHealthQuestion();
        }
        /// <summary>
        /// 调用者
        /// </summary>
        private frmPeriodHealthQuestion m_objViewer;
        /// <summary>
        /// 域对象
        /// </summary>
        private clsDcl_PeriodHealthQuestion m_objDomain;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmPeriodHealthQuestion)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// The domain status is held only in a local, so the caller receives just the table; the
        /// three lookups below follow the same pattern.
        /// </summary>
        internal void m_mthGetSex(out DataTable p_dtbSource)
        {
            long l_lngErr = m_objDomain.m_lngGetSex(out p_dtbSource);
        }

        internal void m_mthGetInvestigator(out DataTable p_dtbSource)
        {
            long l_lngErr = m_objDomain.m_lngGetInvestigator(out p_dtbSource);
        }

        internal void m_mthGetOccupation(out DataTable p_dtbSource)
        {
            long l_lngErr = m_objDomain.m_lngGetOccupation(out p_dtbSource);
        }

        internal void m_mthGetHerbalist(out DataTable p_dtbSource)
        {
            long l_lngErr = m_objDomain.m_lngGetHerbalist(out p_dtbSource);
        }

        internal void m_lngAddPeriodHealthQuestion()
        {
            long l_lngErr = 0;
            cls_CS_PeriodHealthQuestion_VO l_objInputVO = new cls_CS_PeriodHealthQuestion_VO();
            l_objInputVO.m_strMEMBERFILECODEID_CHR = m_objViewer.m_txtMemberFileCode.Text; //档案编号
            long l_lngHealthCheckSeriesId = 0;
            // The series id is set only when the label parses as a long; otherwise the VO keeps
            // its default.
            if (long.TryParse(m_objViewer.m_lblSeries.Text, out l_lngHealthCheckSeriesId))
            {
                l_objInputVO.m_lngSERIESID_INT2 = l_lngHealthCheckSeriesId; //流程序列Id
            }

            // This literal is the masked picker's text when no date has been entered, and it maps
            // to DateTime.MinValue; any other text goes through Convert.ToDateTime, which throws
            // if the text can't be read as a date.
            if ((m_objViewer.m_dtpCheckDate.Text == "    年  月  日"))
            {
                l_objInputVO.m_datCHECKDATE_DAT = DateTime.MinValue; //体检日期
            }
            else
                l_objInputVO.m_datCHECKDATE_DAT = Convert.ToDateTime(m_objViewer.m_dtpCheckDate.Text);
            l_objInputVO.m_strMAINDOCTOR_VCHR = m_objViewer.m_txtDoctor.Value;  //负责医师
            // The selected index is stored as text, so saving with no selection stores "-1".
            l_objInputVO.m_strFEELSELF_VCHR = m_objViewer.m_cboFeel.SelectedIndex.ToString(); //自觉
            l_objInputVO.m_strUNWELL_VCHR = m_objViewer.m_txtNotFeel.Text;   //不适
            // Each numeric box is copied only when its text parses; a blank or non-numeric entry
            // leaves that VO field at its default instead of stopping the save.
            double l_Stature = 0;
            if (double.TryParse(m_objViewer.m_txtStature.Text, out l_Stature))
            {
                l_objInputVO.m_dblSTATURE_INT = l_Stature;    //身高
            }
            double l_Avoirdupois = 0;
            if (double.TryParse(m_objViewer.m_txtAvoirdupois.Text, out l_Avoirdupois))
            {
                l_objInputVO.m_dblAVOIRDUPOIS_INT = l_Avoirdupois; //体重
            }
            int l_Shrink = 0;
            if (int.TryParse(m_objViewer.m_txtShrink.Text, out l_Shrink))
            {
                l_objInputVO.m_intSHRINK_INT = l_Shrink; //收缩压
            }
            // The same local is reused for the second integer box; TryParse overwrites it on each
            // call, so no earlier value carries over.
            if (int.TryParse(m_objViewer.m_txtExtend.Text, out l_Shrink))
            {
                l_objInputVO.m_intEXTEND_INT = l_Shrink;
            }
            l_objInputVO.m_strHEART_VCHR = m_objViewer.m_txtHeart.Text; //心脏
            l_objInputVO.m_strLUNG_VCHR = m_objViewer.m_txtLung.Text; //肺
            l_objInputVO.m_strLIVER_VCHR = m_objViewer.m_txtLiver.Text; //肝
            l_objInputVO.m_strSPLEEN_VCHR = m_objViewer.m_txtSpleen.Text; //脾
            l_objInputVO.m_strOTHER_VCHR = m_objViewer.m_txtOther.Text; //其他
            l_objInputVO.m_strTESTIMAGE_VCHR = m_objViewer.m_txtTestImage.Text; //检查
            l_objInputVO.m_strMAINHEALTH_VCHR = m_objViewer.m_txtMainHealth.Text; //健康指导
            l_objInputVO.m_strHEALTHCARE_VCHR = m_objViewer.m_txtHealthCare.Text; //转诊建议
            l_objInputVO.m_strHERBALISTDOCTOR_VCHR = m_objViewer.m_txtHerbalist.Value; //医师签字
            l_objInputVO.m_strDIAGNOSE_VCHR = m_objViewer.m_txtDiagnose.Text;
            l_objInputVO.m_datRECORDTIME_DAT = DateTime.Now;
            // While the member file code is empty, nothing is saved and no message appears.
            if (!string.IsNullOrEmpty(l_objInputVO.m_strMEMBERFILECODEID_CHR))
            {
                if (!string.IsNullOrEmpty(m_objViewer.m_txtMemberFileCode.Text))
                {
                    cls_CS_PeriodHealthQuestion_VO[] l_objOutputVOArr = new cls_CS_PeriodHealthQuestion_VO[1];
                    // An empty flag means this questionnaire has not been stored yet, so mode 1
                    // inserts it.
                    if (string.IsNullOrEmpty(m_objViewer.m_lblFlag.Text))
                    {
                        l_objOutputVOArr[0] = l_objInputVO;
                        l_lngErr = m_objDomain.m_lngAddPeriodHealthQuestion(ref l_objOutputVOArr, 1);
                        if (l_lngErr > 0)
                        {
                            MessageBox.Show("保存成功");
                            // Putting the new primary key into the flag label makes the next save
                            // on this form take the update branch.
                            m_objViewer.m_lblFlag.Text = l_objOutputVOArr[0].m_intID_INT.ToString(); //以主键ID作为是否更新的标志
                            m_mthSelectPeriodHealthQuestion();
                        }
                        else
                        {
                            MessageBox.Show("保存失败");
                        }
                    }
                    else
                    {
                        l_objOutputVOArr = new cls_CS_PeriodHealthQuestion_VO[1];
                        // The flag must hold an integer here; int.Parse throws otherwise.
                        int lngCountID = int.Parse(m_objViewer.m_lblFlag.Text);
                        l_objInputVO.m_intID_INT = lngCountID;
                        // The series id is assigned again here, so when the label did not parse,
                        // the update carries 0.
                        l_objInputVO.m_lngSERIESID_INT2 = l_lngHealthCheckSeriesId;
                        l_objOutputVOArr[0] = l_objInputVO;
                        // Mode 2 asks the domain call to update the row whose key is in
                        // m_intID_INT.
                        l_lngErr = m_objDomain.m_lngAddPeriodHealthQuestion(ref l_objOutputVOArr, 2);
                        if (l_lngErr > 0)
                        {
                            MessageBox.Show("修改成功");
                            m_mthSelectPeriodHealthQuestion();
                        }
                        else
                        {
                            MessageBox.Show("修改失败");
                        }
                    }
                }
            }
            
        }

        internal void m_mthSelectPeriodHealthQuestion(ref DataTable p_dtbPeriodHealthQuestion, long p_lngSeriesId)
        {
            long l_lngErr = m_objDomain.m_lngSelectPeriodHealthQuestion(ref p_dtbPeriodHealthQuestion, p_lngSeriesId);
        }

        internal void m_mthSelectPeriodHealthQuestion()
        {
            System.Data.DataTable l_dtbSelectPeriodHealthQuestion = new DataTable();
            // long.Parse throws if the series label is empty or not a number, so reaching this
            // reload after a save needs a numeric series label.
            long l_lngSeriesId = long.Parse(m_objViewer.m_lblSeries.Text);
            long l_lngErr = m_objDomain.m_lngSelectPeriodHealthQuestion(ref l_dtbSelectPeriodHealthQuestion, l_lngSeriesId);
        }

        internal long m_lngDeletePeriodHealthQuestion()
        {
            long l_lngErr = 0;
            cls_CS_PeriodHealthQuestion_VO l_objInputVO = new cls_CS_PeriodHealthQuestion_VO();
            int l_strID;
            // If the flag label is empty or not numeric, the VO keeps its default ID and the
            // delete is sent with that ID and the series id.
            if (int.TryParse(m_objViewer.m_lblFlag.Text, out l_strID))
            {
                l_objInputVO.m_intID_INT = l_strID;
            }
            // Unlike the ID, the series label has to parse; long.Parse throws otherwise.
            l_objInputVO.m_lngSERIESID_INT2 = long.Parse(m_objViewer.m_lblSeries.Text);
            // The domain status is returned for the caller to act on.
            l_lngErr = m_objDomain.m_lngDeletePeriodHealthQuestion(l_objInputVO);
            return l_lngErr;
        }
    }

}
