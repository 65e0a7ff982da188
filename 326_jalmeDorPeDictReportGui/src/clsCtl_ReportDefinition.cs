/*
 * Keeps a list of report definitions in lsvReport, where each item carries its clsPEReport_VO in
 * Tag. m_mthInit loads the definitions from clsDcl_DefReportItem. m_mthFillData copies the focused
 * item into the fields and stores its VO in cmdSave.Tag, which m_mthSave treats as edit mode,
 * while m_mthNew clears the fields and that Tag to return to add mode. Save and delete change the
 * database first and update the list only when the domain returns a positive result.
 */
using System;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    public class clsCtl_ReportDefinition : jalmeDor.Base.Gui.clsController_Base
    {
        private frmReportDefinition m_objViewer;
        private clsDcl_DefReportItem objDomain;
        public clsCtl_ReportDefinition()
            : base()
        {
            objDomain = new clsDcl_DefReportItem();
        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmReportDefinition )frmMDI_Child_Base_in;
        }

        public void m_mthInit()
        {
            jalmeDor.Pe.ValueObject.clsPEReport_VO[] arrVO;
            long lngRes = objDomain.m_lngGetReportDef(out arrVO);
            // A result of 0 or less, or a null array, leaves the list empty.
            if (lngRes>0 && arrVO!=null )
            {
                ListViewItem lvl;
                for(int i=0;i<arrVO.Length ;i++)
                {
                    lvl=new ListViewItem ();
                    lvl.Text=arrVO[i].m_strReportID;
                    lvl.SubItems.Add(arrVO[i].m_strReportName);
                    lvl.SubItems.Add(arrVO[i].m_strReportObj);
                    // Status 1 shows 开启 and every other value shows 关闭.
                    if (arrVO[i].m_intStatus==1) 
                    {
                        lvl.SubItems.Add("开启"); 
                    }
                    else
                    {    
                        lvl.SubItems.Add("关闭");
                    }
                    // The VO kept in Tag is what the duplicate checks, edits and deletes read
                    // back.
                    lvl.Tag=arrVO[i];
                    m_objViewer.lsvReport.Items.Add(lvl);
                }
            }
        }

        public void m_mthNew()
        {
            m_objViewer.txtID.Text = "";
            m_objViewer.txtname.Text = "";
            m_objViewer.txtObject.Text = "";
            // Index 1 is the default, and because save stores the index itself as the status, this
            // means status 1.
            m_objViewer.cboStatus.SelectedIndex = 1;
            m_objViewer.cmdSave.Tag=null;
        }
        public void m_mthSave()
        {
            // All three text fields and a status choice are required.
            if (m_objViewer.txtID.Text.Trim () == "" || m_objViewer.txtname.Text.Trim () == "" || m_objViewer.txtObject.Text.Trim() == "" || m_objViewer.cboStatus.SelectedIndex == -1)
            {
                MessageBox.Show(m_objViewer ,"请输入完整的信息！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                jalmeDor.Pe.ValueObject.clsPEReport_VO vo = new jalmeDor.Pe.ValueObject.clsPEReport_VO();
                vo.m_intStatus =m_objViewer.cboStatus.SelectedIndex;
                // IDs are zero-padded to six characters before comparing or saving: 42 becomes
                // 000042, while longer IDs are kept as typed.
                vo.m_strReportID =m_objViewer.txtID.Text.Trim ().PadLeft (6,'0');
                vo.m_strReportName =m_objViewer.txtname.Text.Trim();
                vo.m_strReportObj =m_objViewer.txtObject.Text.Trim();

                if (m_objViewer.cmdSave.Tag==null)
                {
                    // The duplicate check runs against the items in the list, not against the
                    // database.
                    foreach(ListViewItem lsv in m_objViewer.lsvReport.Items)
                    {
                        jalmeDor.Pe.ValueObject.clsPEReport_VO tem=lsv.Tag as jalmeDor.Pe.ValueObject.clsPEReport_VO;
                        if (tem.m_strReportID==vo.m_strReportID)
                        {
                            MessageBox.Show(m_objViewer ,"编号有重复，请重新输入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }   
                    long res=objDomain.m_lngAddReportDef (vo);
                    if (res>0)
                    {
                        ListViewItem lvl=new ListViewItem ();
                        lvl.Text=vo.m_strReportID;
                        lvl.SubItems.Add(vo.m_strReportName);
                        lvl.SubItems.Add(vo.m_strReportObj);
                        if (vo.m_intStatus==1) lvl.SubItems.Add("开启");
                        else lvl.SubItems.Add("关闭");
                        lvl.Tag=vo;
                        m_objViewer.lsvReport.Items.Add (lvl);
                        m_mthNew();
                    }
                }
                else
                {
                    jalmeDor.Pe.ValueObject.clsPEReport_VO tag=m_objViewer.cmdSave.Tag as jalmeDor.Pe.ValueObject.clsPEReport_VO;//待修改的对象
                    foreach(ListViewItem lsv in m_objViewer.lsvReport.Items)
                    {
                        jalmeDor.Pe.ValueObject.clsPEReport_VO tem=lsv.Tag as jalmeDor.Pe.ValueObject.clsPEReport_VO;
                        // An ID counts as a duplicate only if another item holds it, so keeping
                        // the record's own ID is allowed.
                        if (tem.m_strReportID==vo.m_strReportID&&tem.m_strReportID !=tag.m_strReportID  )
                        {
                            MessageBox.Show(m_objViewer ,"编号有重复，请重新输入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }   

                    // The old ID is passed so the row can be found even when its ID was changed.
                    long res=objDomain.m_lngUpdateData (tag.m_strReportID ,vo);
                    if (res>0)
                    {
                        int idx=-1;
                        // The item is found by reference to the same VO object that cmdSave.Tag
                        // holds.
                        foreach(ListViewItem lsv in m_objViewer.lsvReport.Items) if (lsv.Tag==tag) idx=lsv.Index;
                        ListViewItem lvl;
                        lvl=new ListViewItem ();
                        lvl.Text=vo.m_strReportID;
                        lvl.SubItems.Add(vo.m_strReportName);
                        lvl.SubItems.Add(vo.m_strReportObj);
                        if (vo.m_intStatus==1) lvl.SubItems.Add("开启");
                        else lvl.SubItems.Add("关闭");  
                        lvl.Tag=vo;
                        // The item holding the edited object is replaced by a new item built from vo.
                        if (idx>=0) m_objViewer.lsvReport.Items[idx]=lvl;
                        m_mthNew();
                    }   
                }
            }
        }
        public void m_mthDelete()
        {
            // Only the focused item is deleted, and no confirmation is asked.
            if (m_objViewer.lsvReport.FocusedItem != null && m_objViewer.lsvReport.FocusedItem.Tag != null)
            {
                jalmeDor.Pe.ValueObject.clsPEReport_VO tag = m_objViewer.lsvReport.FocusedItem.Tag as jalmeDor.Pe.ValueObject.clsPEReport_VO;
                long lngRes = objDomain.m_lngDelete(tag.m_strReportID );
                if (lngRes > 0)
                {
                    m_objViewer.lsvReport.Items.RemoveAt(m_objViewer.lsvReport.FocusedItem.Index );
                    m_mthNew();
                }
            }
        }

        public void m_mthFillData()
        {
            if (m_objViewer.lsvReport.FocusedItem == null || m_objViewer.lsvReport.FocusedItem.Tag == null) return;
            // m_mthNew first resets cmdSave.Tag, which is then set to this VO to switch to edit
            // mode.
            m_mthNew();
            jalmeDor.Pe.ValueObject.clsPEReport_VO tag =m_objViewer.lsvReport.FocusedItem.Tag  as jalmeDor.Pe.ValueObject.clsPEReport_VO;
            m_objViewer.txtID.Text =tag.m_strReportID;
            m_objViewer.txtname.Text=tag.m_strReportName;
            m_objViewer.txtObject.Text=tag.m_strReportObj;
            // The status is used directly as the combo index, matching how m_mthSave stores it.
            m_objViewer.cboStatus.SelectedIndex=tag.m_intStatus;
            m_objViewer.cmdSave.Tag=tag;
        }
    }
}
