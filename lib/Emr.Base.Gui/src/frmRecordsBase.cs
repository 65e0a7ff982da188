using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 多行记录窗体基类(护理记录单等): 表格 m_dtgRecordDetail 按行列出病人本次住院的记录(各版本),
    /// 新增/修改在子窗体(frmDiseaseTrackBase)中进行, 子窗体以 Yes 关闭后由子类重新载入.
    /// 子类重写: 表格列(m_mthInitDataTable)、Domain、取记录(m_mthGetTransDataInfoArr)、记录转成行(m_objGetRecordsValueArr)、子窗体等.
    /// </summary>
    public class frmRecordsBase : frmHRPBaseForm
    {
        protected DataGrid m_dtgRecordDetail;
        protected DataTable m_dtbRecords;
        protected DataGridTableStyle dgtsStyles;
        protected ContextMenu m_cmuRecord;
        /// <summary>
        /// 新增记录(子类挂接 Click)
        /// </summary>
        protected MenuItem mniAppend;
        /// <summary>
        /// 修改当前行的记录
        /// </summary>
        protected MenuItem mniModify;
        /// <summary>
        /// 打印
        /// </summary>
        protected MenuItem mniPrint;

        /// <summary>
        /// 本窗体记录类型的 Domain(窗体载入时由 m_objGetRecordsDomain 取得)
        /// </summary>
        protected clsRecordsDomain m_objRecordsDomain = null;

        private bool m_blnTableInited = false;

        public frmRecordsBase()
        {
            this.m_dtgRecordDetail = new DataGrid();
            this.m_dtbRecords = new DataTable("RecordDetail");
            this.dgtsStyles = new DataGridTableStyle();
            this.m_cmuRecord = new ContextMenu();
            this.mniAppend = new MenuItem("新增记录");
            this.mniModify = new MenuItem("修改记录");
            this.mniPrint = new MenuItem("打印");
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).BeginInit();
            this.SuspendLayout();
            this.m_cmuRecord.MenuItems.AddRange(new MenuItem[] { this.mniAppend, this.mniModify, this.mniPrint });
            this.mniPrint.Click += new EventHandler(mniPrint_Click);
            this.mniModify.Click += new EventHandler(mniModify_Click);
            this.dgtsStyles.MappingName = this.m_dtbRecords.TableName;
            this.dgtsStyles.AllowSorting = false;
            this.dgtsStyles.ReadOnly = true;
            this.dgtsStyles.PreferredRowHeight = 40;
            this.m_dtgRecordDetail.DataMember = string.Empty;
            this.m_dtgRecordDetail.CaptionVisible = false;
            // 只读由表格样式与各列样式给出; 表格本身不设 ReadOnly: Mono 的 DataGrid 只读而无行时, 窗体把当前行设为 0 (换病人清空时)
            // 它会把当前行定为 -1 而越界
            this.m_dtgRecordDetail.AllowSorting = false;
            this.m_dtgRecordDetail.ContextMenu = this.m_cmuRecord;
            this.m_dtgRecordDetail.Location = new Point(8, 40);
            this.m_dtgRecordDetail.Size = new Size(800, 520);
            this.m_dtgRecordDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_dtgRecordDetail.TableStyles.Add(this.dgtsStyles);
            this.m_dtgRecordDetail.DoubleClick += new EventHandler(mniModify_Click);
            this.Controls.Add(this.m_dtgRecordDetail);
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.ResumeLayout(false);
            this.Load += new EventHandler(frmRecordsBase_Load);
        }

        private void frmRecordsBase_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            m_objRecordsDomain = m_objGetRecordsDomain();
            m_mthInitTable();
            if (m_ObjCurrentEmrPatientSession != null)
            {
                m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
            }
        }

        private void m_mthInitTable()
        {
            if (m_blnTableInited)
            {
                return;
            }
            m_blnTableInited = true;
            m_mthInitDataTable(m_dtbRecords);
            m_dtgRecordDetail.DataSource = m_dtbRecords;
        }

        #region 子类重写
        /// <summary>
        /// 建表格列并绑定列样式
        /// </summary>
        protected virtual void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
        }

        /// <summary>
        /// 清空记录
        /// </summary>
        protected virtual void m_mthClearRecordInfo()
        {
            m_dtbRecords.Rows.Clear();
        }

        /// <summary>
        /// 换病人时清空
        /// </summary>
        protected virtual void m_mthClearPatientRecordInfo()
        {
            m_mthClearRecordInfo();
        }

        /// <summary>
        /// 本窗体记录类型的 Domain
        /// </summary>
        protected virtual clsRecordsDomain m_objGetRecordsDomain()
        {
            return null;
        }

        /// <summary>
        /// 由表格一行取记录的主要内容(病人、创建时间、创建人)
        /// </summary>
        protected virtual clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            return null;
        }

        /// <summary>
        /// 记录类型的编辑子窗体
        /// </summary>
        protected virtual frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            return null;
        }

        /// <summary>
        /// 子窗体以 Yes 关闭(已保存)后的处理
        /// </summary>
        protected virtual void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
        }

        /// <summary>
        /// 从表格中去掉一条记录
        /// </summary>
        protected virtual void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
        }

        /// <summary>
        /// 修改一条记录: 打开其子窗体
        /// </summary>
        protected virtual void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            frmDiseaseTrackBase frmRecord = m_frmGetRecordForm(p_intRecordType);
            if (frmRecord == null)
            {
                return;
            }
            frmRecord.m_mthSetDiseaseTrackInfo(m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            m_mthShowSubForm(frmRecord, p_intRecordType, true);
        }

        /// <summary>
        /// 取病人本次住院本类的全部记录
        /// </summary>
        protected virtual void m_mthGetTransDataInfoArr(out clsTransDataInfo[] p_objTansDataInfoArr)
        {
            p_objTansDataInfoArr = null;
        }

        /// <summary>
        /// 一条记录转成表格的行(每行一个 object[], 按 m_mthInitDataTable 的列序)
        /// </summary>
        protected virtual object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            return null;
        }
        #endregion

        #region 记录
        /// <summary>
        /// 列样式的共同设置(空值显示为空)
        /// </summary>
        protected void m_mthSetControl(DataGridColumnStyle p_dgcStyle)
        {
            if (p_dgcStyle == null)
            {
                return;
            }
            p_dgcStyle.NullText = string.Empty;
            p_dgcStyle.ReadOnly = true;
        }

        /// <summary>
        /// 换住院会话(或重新载入): 清空后取全部记录, 逐条转成行加入表格
        /// </summary>
        protected virtual void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSession, int p_intIndex)
        {
            m_ObjCurrentEmrPatientSession = p_objSession;
            if (m_objRecordsDomain == null)
            {
                m_objRecordsDomain = m_objGetRecordsDomain();
            }
            m_mthInitTable();
            m_mthClearPatientRecordInfo();
            if (m_ObjCurrentEmrPatient == null || p_objSession == null)
            {
                return;
            }
            clsTransDataInfo[] objTransDataInfoArr = null;
            m_mthGetTransDataInfoArr(out objTransDataInfoArr);
            if (objTransDataInfoArr == null)
            {
                return;
            }
            m_dtbRecords.BeginLoadData();
            foreach (clsTransDataInfo objInfo in objTransDataInfoArr)
            {
                if (objInfo == null)
                {
                    continue;
                }
                object[][] objRowArr = m_objGetRecordsValueArr(objInfo);
                if (objRowArr == null)
                {
                    continue;
                }
                foreach (object[] objRow in objRowArr)
                {
                    m_dtbRecords.LoadDataRow(objRow, true);
                }
            }
            m_dtbRecords.EndLoadData();
            m_mthSetDataGridLastRowFocus();
        }

        /// <summary>
        /// 设定病人及本次住院后载入记录
        /// </summary>
        public override void m_mthSetPatient(clsEmrPatient_VO p_objPatient, clsEmrPatientSessionInfo_VO p_objSession)
        {
            base.m_mthSetPatient(p_objPatient, p_objSession);
            if (this.IsHandleCreated)
            {
                m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
            }
        }

        /// <summary>
        /// 焦点移到表格最后一行
        /// </summary>
        protected void m_mthSetDataGridLastRowFocus()
        {
            if (m_dtbRecords.Rows.Count > 0 && m_dtgRecordDetail.DataSource != null)
            {
                m_dtgRecordDetail.CurrentRowIndex = m_dtbRecords.Rows.Count - 1;
            }
        }

        /// <summary>
        /// 新增一条记录: 打开该类记录的子窗体
        /// </summary>
        protected virtual void m_mthAddNewRecord(int p_intRecordType)
        {
            if (m_ObjCurrentEmrPatient == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请先选择病人");
                return;
            }
            frmDiseaseTrackBase frmRecord = m_frmGetRecordForm(p_intRecordType);
            if (frmRecord == null)
            {
                return;
            }
            frmRecord.m_mthSetDiseaseTrackInfo(m_ObjCurrentEmrPatient, DateTime.MinValue);
            m_mthShowSubForm(frmRecord, p_intRecordType, false);
        }

        /// <summary>
        /// 以对话框显示子窗体; 以 Yes 关闭(已保存)时交给 m_mthHandleSubFormClosedWithYes
        /// </summary>
        protected void m_mthShowSubForm(frmDiseaseTrackBase p_frmSubForm, int p_intRecordType, bool p_blnModify)
        {
            if (p_frmSubForm == null)
            {
                return;
            }
            p_frmSubForm.m_mthEnablePatientSelect(false);
            p_frmSubForm.m_ObjCurrentEmrPatientSession = m_ObjCurrentEmrPatientSession;
            if (p_frmSubForm.ShowDialog(this) == DialogResult.Yes)
            {
                m_mthHandleSubFormClosedWithYes(p_frmSubForm);
            }
        }

        /// <summary>
        /// 刚删除了最后一条记录: 空表时不再自动新增
        /// </summary>
        protected bool m_blnIfNewDeletedRecord = false;

        /// <summary>
        /// 空表时可自动打开新增子窗体
        /// </summary>
        protected bool m_blnCanShowNewForm = true;

        /// <summary>
        /// 记录按 clsTransDataInfo 自身的比较排序
        /// </summary>
        protected void m_mthSortTransData(ref clsTransDataInfo[] p_objTansDataInfoArr)
        {
            if (p_objTansDataInfoArr == null)
            {
                return;
            }
            System.Collections.ArrayList lstTransDataInfo = new System.Collections.ArrayList(p_objTansDataInfoArr);
            lstTransDataInfo.Sort();
            p_objTansDataInfoArr = (clsTransDataInfo[])lstTransDataInfo.ToArray(typeof(clsTransDataInfo));
        }

        /// <summary>
        /// 只设定当前病人(不重新载入记录)
        /// </summary>
        protected void m_mthOnlySetPatientInfo(clsEmrPatient_VO p_objPatient)
        {
            m_ObjCurrentEmrPatient = p_objPatient;
        }

        /// <summary>
        /// 病人无记录时自动打开新增(即"新增记录"菜单)
        /// </summary>
        protected void m_mthAutoAddNewRecord()
        {
            if (m_ObjCurrentEmrPatient == null || !m_blnCanShowNewForm)
            {
                return;
            }
            mniAppend.PerformClick();
        }

        private void mniPrint_Click(object sender, EventArgs e)
        {
            m_mthPrint();
        }

        private void mniModify_Click(object sender, EventArgs e)
        {
            if (m_dtbRecords.Rows.Count == 0 || m_dtgRecordDetail.CurrentRowIndex < 0 || m_dtgRecordDetail.CurrentRowIndex >= m_dtbRecords.Rows.Count)
            {
                return;
            }
            DataRow drRecord = m_dtbRecords.Rows[m_dtgRecordDetail.CurrentRowIndex];
            if (!m_dtbRecords.Columns.Contains("RecordType") || !m_dtbRecords.Columns.Contains("OpenDate")
                || drRecord["RecordType"] == DBNull.Value || drRecord["OpenDate"] == DBNull.Value)
            {
                return;
            }
            DateTime dtmOpenDate;
            if (!DateTime.TryParse(drRecord["OpenDate"].ToString(), out dtmOpenDate))
            {
                return;
            }
            m_mthModifyRecord(Convert.ToInt32(drRecord["RecordType"]), dtmOpenDate);
        }
        #endregion
    }
}
