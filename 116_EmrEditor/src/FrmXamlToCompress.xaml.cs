/*
 * Batch conversion window in which one button walks five groups of stored records in a fixed
 * order: case templates, cases, template verifications, page templates and reviewed cases. For
 * each record it calls the matching clsCaseTemplateInfoDomain update with that record's key
 * fields. Every group has the same shape: fetch all rows through an out array, list the count,
 * then add one list line and run one update per row. The whole run happens inside a single click
 * handler on the UI thread, using the objDomain instance created at its start.
 */
using System.Windows;
using System.Windows.Controls;
using Emr.EditorToolValueObject;
using jalmeDor;
using Emr.Editor.Domain;


namespace Emr.Editor
{
    /// <summary>
    /// Interaction logic for FrmXamlToCompress.xaml
    /// </summary>
    public partial class FrmXamlToCompress : Window
    {
        /// <summary>
        /// Created fresh on each click and shared by all five phases of that run.
        /// </summary>
        EmrControl.Domain.clsCaseTemplateInfoDomain objDomain = null;

        public FrmXamlToCompress()
        {
            InitializeComponent();
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            label2.Visibility = Visibility.Visible;
            // The button is disabled for the run and this class never turns it back on, so it can
            // be clicked only once per window.
            btnCompression.IsEnabled = false;
            System.Windows.Forms.MessageBox.Show("Clob数据压缩即将开始，请保证网络通畅！");

           //处理病历模板
            clsCaseTemplateVO[] v_objTempData = null;

            objDomain = new EmrControl.Domain.clsCaseTemplateInfoDomain();
 
            // Each fetch must fill its array; a null array would throw at the Length read below
            // and stop the remaining phases.
            objDomain.m_lngGetCaseTemplateAllClob(out v_objTempData);

            listBox1.Items.Clear();
            listBox1.Items.Add("---------- 共"+v_objTempData.Length.ToString()+"条病历模板数据--------");
            listBox1.Items.Add("-------------- 病历模板开始压缩------------");
            int templCount = 0;
            foreach (clsCaseTemplateVO templ in v_objTempData)
            {
                // Incremented before display, so template lines are numbered from 1, while the
                // later phases print their 0-based loop index.
                templCount++;
                string hjalririaID = templ.m_strHjalririaID;
                listBox1.Items.Add("----" + templCount.ToString() + "|" + templ.m_strCaseID + "|" + templ.m_strCaseName + "----");
                // The update's return code is ignored, so a listed line records an attempt, not a
                // success.
                objDomain.m_lngUpdateCaseClobToVar(templ.m_strCaseID, templ.m_strHjalririaID);
            }

            //处理病历
            listBox1.Items.Add("---------------病历开始压缩------------");
            clsCaseInfoVO[] v_objCaseData = null;
            objDomain.m_lngGetCaseAllClob(out v_objCaseData);
            listBox1.Items.Add("---------- 共" + v_objCaseData.Length.ToString() + "条病历数据--------");
            for (int v_intCaseCount = 0; v_intCaseCount < v_objCaseData.Length; v_intCaseCount++)
            {
                listBox1.Items.Add("----" + v_intCaseCount.ToString() + "|" + v_objCaseData[v_intCaseCount].m_strCaseID + "|" + v_objCaseData[v_intCaseCount].m_strRegsterID + "----");
                // Records are keyed by hjalriria, case ID, register ID and creation date.
                objDomain.m_lngUpdateCaseInfoClobToVar(v_objCaseData[v_intCaseCount].m_strHjalririaID
                    , v_objCaseData[v_intCaseCount].m_strCaseID
                    , v_objCaseData[v_intCaseCount].m_strRegsterID
                    , v_objCaseData[v_intCaseCount].m_strCreatDate);
            }
            listBox1.Items.Add("---------------病历模板审核表开始压缩------------");
            clsCaseTempVerify_VO[] v_objTempVrfData = null;
            objDomain.m_lngGetCaseVerifyAllClob(out v_objTempVrfData);
            listBox1.Items.Add("---------- 共" + v_objTempVrfData.Length.ToString() + "条病历模板审核数据--------");
            for (int v_intCaseCount = 0; v_intCaseCount < v_objTempVrfData.Length; v_intCaseCount++)
            {
                listBox1.Items.Add("----" + v_intCaseCount.ToString() + "|" + v_objTempVrfData[v_intCaseCount].m_strRecID + "|----");
                objDomain.m_lngUpdateCaseVerifyClobToVar(v_objTempVrfData[v_intCaseCount].m_strHjalririaID
                    , v_objTempVrfData[v_intCaseCount].m_strRecID);
            }

            listBox1.Items.Add("---------------页模板表开始压缩------------");
            clsPageTempl[] v_objPageTempData = null;
            objDomain.m_lngGetPageTempAllClob(out v_objPageTempData);
            listBox1.Items.Add("---------- 共" + v_objPageTempData.Length.ToString() + "条页模板表数据--------");
            for (int v_intCaseCount = 0; v_intCaseCount < v_objPageTempData.Length; v_intCaseCount++)
            {
                listBox1.Items.Add("----" + v_intCaseCount.ToString() + "|" + v_objPageTempData[v_intCaseCount].m_strId_vchr + "|" + v_objPageTempData[v_intCaseCount].m_strTemplateName + "----");
                objDomain.m_lngUpdatePageTempClobToVar(v_objPageTempData[v_intCaseCount].m_strHjalririaID, v_objPageTempData[v_intCaseCount].m_strId_vchr);
            }

            listBox1.Items.Add("---------------审核后病历开始转换成纵表------------");
            Emr.CheckRoom.VO.clsEmrReviewVerify_VO[] v_objReviewVerifyData = null;
            objDomain.m_lngGetReviewVerifyAllClob(out v_objReviewVerifyData);
            listBox1.Items.Add("---------- 共" + v_objReviewVerifyData.Length.ToString() + "条审核后病历数据--------");
            for (int v_intCaseCount = 0; v_intCaseCount < v_objReviewVerifyData.Length; v_intCaseCount++)
            {
                listBox1.Items.Add("----" + v_intCaseCount.ToString() + "|" + v_objReviewVerifyData[v_intCaseCount].m_strCaseId + "|----");
                // Reviewed records are keyed by hjalriria, case, creation date and employee.
                objDomain.m_lngUpdateReviewVerifyClobToVar(v_objReviewVerifyData[v_intCaseCount].m_strHjalririaID,
                    v_objReviewVerifyData[v_intCaseCount].m_strCaseId,
                    v_objReviewVerifyData[v_intCaseCount].m_datCreateDate,
                    v_objReviewVerifyData[v_intCaseCount].m_strEmpId);
             }
            listBox1.Items.Add("------------------- END----------------");
            // Reached only if no fetch or update threw; an exception anywhere above skips this
            // message and leaves label2 visible.
            System.Windows.Forms.MessageBox.Show("恭喜已转换完成~！");
            label2.Visibility = Visibility.Hidden;
        }

        private void button1_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

       
      
       
    }
   
}
