/*
 * Lists the unreplied consultations for the logged-in employee's departments in m_dgvCons, and
 * lets a doctor write a reply in txtConReply. Picking a row loads that case into p_objCaseInfo and
 * shows its XAML in rtbConDetail; saving relies on that stored record. Buttons insert a signature,
 * department or date element at the caret. Saving reads the replier and date from the reply and
 * appends the reply's text to the case document's consultation-reply paragraph. It then writes
 * both through m_lngUpd, reloads the list and clears both editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Base.Gui;
using System.Data;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Elements;
using Emr.EditorToolValueObject;
using System.Windows.Markup;
using System.Windows.Forms.Integration;
using jalmeDor.Base.Global.Info;

namespace Emr.Editor
{
    /// <summary>
    /// frmConsultationReply.xaml 的交互逻辑
    /// </summary>
    public partial class frmConsultationReply : Window
    {
        #region 成员
        private Emr.Editor.Domain.cls_DclConsultatioinReplyDomain m_objConDomain ;
        /// <summary>
        /// 会诊病程
        /// </summary>
        private clsCaseInfoVO p_objCaseInfo;
        #endregion

        #region 初始化
        public frmConsultationReply()
        {
            InitializeComponent();
            // Must be created before m_mthShowNewConData, which queries through it; this fills the
            // grid before Show is called.
            m_objConDomain = new Emr.Editor.Domain.cls_DclConsultatioinReplyDomain() ;
            m_mthShowNewConData();
        }
        #endregion

        #region 事件
        public void m_mthShow()
        {
            // Enables keyboard input for this modeless window under a Windows Forms message loop.
            ElementHost.EnableModelessKeyboardInterop(this);
            this.Show();
        }
        public void m_mthShowNewConData()
        {
            List<string> lstDept = new List<string>();
            DataTable p_dtbOutDept = new DataTable();
            // Departments of the logged-in employee; their deptid_chr values filter the unreplied
            // consultations fetched below.
            long lngRes = m_objConDomain.m_lngGetDeptByEmp(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, false, out p_dtbOutDept);
            foreach (DataRow row in p_dtbOutDept.Rows)
            {
                lstDept.Add(row["deptid_chr"].ToString());
            }
            List<clsConsultationVO> lstConsulation;
            m_objConDomain.m_lngGetNoReplyData(lstDept, out lstConsulation);
            if (lstConsulation == null || lstConsulation.Count < 0)
                return;

            #region 转换
            // Copies each value object into a cls_Consulation for the grid; some names change case
            // on the way, for example m_strRequestdeptname becomes m_strRequestdeptName.
            List<cls_Consulation> lstCon = new List<cls_Consulation>();
            foreach (var item in lstConsulation)
            {
                cls_Consulation category = new cls_Consulation();
                category.m_datReplyDate = item.m_datReplyDate;
                category.m_datSendDate = item.m_datSendDate;
                category.m_intStatus = item.m_intStatus;
                category.m_strBedNo = item.m_strBedNo;
                category.m_strCaseID = item.m_strCaseID;
                category.m_strConsultationTime = item.m_strConsultationTime;
                category.m_strDivisionDirectorID = item.m_strDivisionDirectorID;
                category.m_strDoctorID = item.m_strDoctorID;
                category.m_strPatientName = item.m_strPatientName;
                category.m_strPatientSex = item.m_strPatientSex;
                category.m_strReceiveDeptID = item.m_strReceiveDeptID;
                category.m_strRegisterID = item.m_strRegisterID;
                category.m_strReplyContent = item.m_strReplyContent;
                category.m_strRequestdeptName = item.m_strRequestdeptname;
                category.m_strDivisionDirectorName = item.m_strDivisionDirectorname;
                category.m_strDoctorName = item.m_strDoctorname;
                category.m_strReceivedeptName = item.m_strReceivedeptname;
                lstCon.Add(category);
            }
            #endregion
            // Replacing ItemsSource drops the current selection, which raises SelectionChanged
            // with a null SelectedItem.
            m_dgvCons.ItemsSource = lstCon;
        }  
        private void lstCon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Also runs when nothing is selected, for example after the list is reloaded; the
            // detail pane is then left as it is.
            if (m_dgvCons.SelectedItem != null)
            {
                cls_Consulation consulation = m_dgvCons.SelectedItem as cls_Consulation;

                p_objCaseInfo = new clsCaseInfoVO();
                // The out call replaces the new object, so p_objCaseInfo can end up null, in which
                // case saving reports failure.
                m_objConDomain.m_lngGetCaseInfo(consulation.m_strCaseID, consulation.m_strRegisterID, out p_objCaseInfo);
                if (p_objCaseInfo != null)
                {
                    FlowDocumentExt f = XamlReader.Parse(p_objCaseInfo.m_strCaseXaml) as FlowDocumentExt;
                    rtbConDetail.Document = f;
                }
            }
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            long lngResult = 0;

            //检查是否填写回复
            if (txtConReply.Document.Blocks == null || txtConReply.Document.Blocks.Count == 0 || new TextRange(txtConReply.Document.ContentStart, txtConReply.Document.ContentEnd).Text.Trim() == "")
            {
                MessageBox.Show("请确定填写回复内容");
                return;
            }
            //检查是否选择了会诊单
            if (m_dgvCons.SelectedItem == null)
            {
                MessageBox.Show("请选择要回复的会诊信息");
                return;
            }

            //获取新回复的病程
            string p_strCaseXml = XamlWriter.Save(txtConReply.Document);

            //获取当前窗体信息
            cls_Consulation consulationReplyInfo = m_dgvCons.SelectedItem as cls_Consulation;
            // Fills the replier and the reply date on the selected grid item itself and returns
            // that same object.
            consulationReplyInfo = m_objGetConsulationReplayInfo(consulationReplyInfo);

            //整合病程文件
            string strUpdateXAML = null;
            // False when no case is loaded, or its XAML is empty or has no ConsulationReply
            // paragraph; nothing is then written to the database.
            bool blnRes = p_objCaseInfo != null && m_strUpdateXMALString(p_objCaseInfo.m_strCaseXaml, txtConReply.Document.Blocks, out strUpdateXAML);
            //修改数据库病程
            if (blnRes)
            {
                // Writes the employee's name, the reply's own XAML, the current time and the
                // merged case XAML for the selected registration and case; a result above zero
                // means success.
                lngResult = m_objConDomain.m_lngUpd(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName, p_strCaseXml, System.DateTime.Now, strUpdateXAML, consulationReplyInfo.m_strRegisterID, consulationReplyInfo.m_strCaseID);
                if (lngResult > 0)
                {
                    //清空窗体
                    m_mthShowNewConData();
                    // Both editors are cleared only after a successful update, so a failed save
                    // keeps the typed reply.
                    rtbConDetail.Document.Blocks.Clear();
                    txtConReply.Document.Blocks.Clear();
                    MessageBox.Show("回复成功");
                    
                }
                else
                {
                    MessageBox.Show("回复失败");
                }
            }
            else
            {
                MessageBox.Show("失败");
            }
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 将被选病程与回复病程进行整合
        /// </summary>
        /// <param name="p_strFlowDocumentExt">被选病程xmal</param>
        /// <param name="p_bclBlocks">c查看面回复病程blovks</param>
        /// <param name="p_strUpdateXAML">整合后病程xmal</param>
        /// <returns></returns>
        private bool m_strUpdateXMALString(string p_strFlowDocumentExt ,BlockCollection p_bclBlocks , out string p_strUpdateXAML )
        {
            bool p_bReslut = false;
            // The out value starts as the input, so on any false return the caller gets the case
            // XAML unchanged.
            p_strUpdateXAML = p_strFlowDocumentExt;

            if(string.IsNullOrEmpty(p_strFlowDocumentExt))
                return p_bReslut;

            //底层treeview
            FlowDocumentExt oRichTextBoxSource = XamlReader.Parse(p_strFlowDocumentExt) as FlowDocumentExt ;
            if(oRichTextBoxSource != null)
            {
                //查找gridview2，即会诊回复
                ParagraphExt pex = oRichTextBoxSource.FindChildren<ParagraphExt>().Where(p => p.IntParagrahType == ParagraphExtEnum.ConsulationReply).FirstOrDefault();
                // Only the first paragraph marked ConsulationReply receives the reply; if there is
                // none, nothing is merged and false is returned.
                if (pex != null)
                {
                    // Only the Paragraph blocks of the reply are merged; other block types are
                    // skipped.
                    foreach (Paragraph pTargetList in p_bclBlocks.OfType<Paragraph>())
                    {
                        foreach (Inline blockTargetItem in pTargetList.Inlines)
                        {
                            // Each inline is deep-copied because a WPF inline can belong to only
                            // one parent, and the originals stay in txtConReply. For example,
                            // reply paragraphs with two and one inlines add three copies, in
                            // order, to the end of the single reply paragraph, so the reply's
                            // paragraph breaks are not kept.
                            if (blockTargetItem != null)
                                pex.Inlines.InsertAfter(pex.Inlines.LastInline, (Inline)TreeHelper.DeepCopy(blockTargetItem));
                        }
                    }
                    // Serializing the whole modified document gives the merged XAML that is passed
                    // to m_lngUpd.
                    p_strUpdateXAML = XamlWriter.Save(oRichTextBoxSource);
                    p_bReslut = true;
                }
            }
            return p_bReslut;
        } 

        /// <summary>
        ///获取回复病程的相关信息，回复人以及回复日期
        /// </summary>
        /// <param name="p_objOrgData">选中的病程</param>
        /// <returns></returns>
        private cls_Consulation m_objGetConsulationReplayInfo(cls_Consulation p_objOrgData)
        {
            if (p_objOrgData != null)
            {
                // The as cast yields null if FindChildren's result is not an
                // IEnumerable<TextBlockExt>, and then neither field is filled.
                IEnumerable<TextBlockExt> lstTextBlocks = txtConReply.Document.FindChildren<TextBlockExt>() as IEnumerable<TextBlockExt>;
                TextBlockExt txbReslut = null;
                if (lstTextBlocks != null)
                {
                    //回复人
                    txbReslut = lstTextBlocks.Where(c => string.Compare(c.Name, "txtReplyer") == 0).FirstOrDefault();
                    if (txbReslut != null)
                    {
                        // The replier comes from m_strText of the element named txtReplyer, not
                        // from its displayed Text.
                        p_objOrgData.m_strReplydoctor = txbReslut.m_strText;
                        txbReslut = null;
                    }

                    //回复日期
                    txbReslut = lstTextBlocks.Where(c => string.Compare(c.Name, "txtReplyDate") == 0).FirstOrDefault();
                    if (txbReslut != null)
                    {
                        DateTime dateReply = DateTime.Now;
                        // Parses the displayed text that btnAddReplyDate_Click wrote with
                        // DateTime.Now.ToString(); if parsing fails, TryParse sets dateReply to
                        // DateTime.MinValue instead of keeping Now.
                        DateTime.TryParse(txbReslut.Text, out dateReply);
                        p_objOrgData.m_datReplyDate = dateReply;
                        txbReslut = null;
                    }
                }
            }
            return p_objOrgData;
        }

        /// <summary>
        /// 检查该病程是否已经插入所需的颜色元素
        /// </summary>
        /// <param name="p_strBlockName"></param>
        /// <returns></returns>
        private bool m_blnCheckTextBlockExist(string p_strBlockName)
        {
            if (!string.IsNullOrEmpty(p_strBlockName))
            {  
                // Counts elements with exactly this case-sensitive name in rtbConDetail, the
                // displayed case document; an empty name returns false without searching.
                int intResult = rtbConDetail.Document.FindChildren<TextBlockExt>().Where(t => (string.Compare(t.Name, p_strBlockName) == 0)).Count();
                if (intResult > 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 享用医师签名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddReplyer_Click(object sender, RoutedEventArgs e)
        {
            if (!m_blnCheckTextBlockExist("txtReplyer"))
            {
                frmEmrSign frmSign = new frmEmrSign(null);
                bool? bleResult = frmSign.ShowDialog();
                // Only a true dialog result inserts the signature; a false or null result leaves
                // the reply unchanged.
                if (bleResult == true)
                {
                    EmrSignBlock m = new EmrSignBlock();
                    m.m_strBlockName = "会诊回复人";
                    m.m_objEmrSignArr = frmSign.m_objEmrSignArr;
                    m.IsReadOnly = true;
                    m.IsDeleteable = true;
                    // This InlineUIContainer constructor inserts the element at the caret; a space
                    // run follows it, and the caret moves past that run so typing continues after
                    // the element.
                    InlineUIContainer oContainer = new InlineUIContainer(m, this.txtConReply.CaretPosition);
                    Run runEnd = new Run(" ", oContainer.ContentEnd);
                    this.txtConReply.CaretPosition = runEnd.ElementEnd;
                }
            }
        }
        /// <summary>
        /// 添加会诊科室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddReplyDept_Click(object sender, RoutedEventArgs e)
        {
            if (!m_blnCheckTextBlockExist("txtReplyDept"))
            {
                frmDept frmDeptReply = new frmDept();
                bool? bleResult = frmDeptReply.ShowDialog();
                if (bleResult == true)
                {
                    // The element keeps the department id in m_strText and shows the name as Text;
                    // unlike the signature, the caret is not moved past the trailing space.
                    TextBlockExt textblock = new TextBlockExt(new Run(""))
                    {
                        Name = "txtReplyDept",
                        m_strText = frmDeptReply.m_strDeptID,
                        Text = frmDeptReply.m_strDeptName,
                        IsReadOnly = true,
                        IsDeleteable = true
                    };
                    InlineUIContainer oContainer = new InlineUIContainer(textblock, this.txtConReply.CaretPosition);
                    Run runEnd = new Run(" ", oContainer.ContentEnd);
                }
            }
        }
        /// <summary>
        /// 添加会诊回复日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddReplyDate_Click(object sender, RoutedEventArgs e)
        {
           if (!m_blnCheckTextBlockExist("txtReplyDate"))
           {
               // Shows the current local time formatted by ToString in the current culture;
               // m_objGetConsulationReplayInfo later parses this text back into the reply date.
               TextBlockExt textblock = new TextBlockExt(TextBlockExtType.DateTime, new Run(System.DateTime.Now.ToString()))
               {
                   Name = "txtReplyDate",
                   IsReadOnly = true,
                   IsDeleteable = true
               };
               InlineUIContainer oContainer = new InlineUIContainer(textblock, this.txtConReply.CaretPosition);
               Run runEnd = new Run(" ", oContainer.ContentEnd);
           }
        } 
        #endregion
    }
}
