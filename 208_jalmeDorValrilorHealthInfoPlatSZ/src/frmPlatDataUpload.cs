// 深圳健康信息平台数据上传 (Program 以 new frmPlatDataUpload(1) 启动): 按上传类型(UploadTypeEnum) 查询本院数据
// (护理记录 / 字典 / 对照表 / 门诊就诊记录), 勾选后按平台表(Models 中的同名实体)写入平台前置库.
// No file of the part held it; written from clsDcl_Common's upload-side methods. The platform's front database is
// a host that can't be had: its connection string is the setting ConnStr in HealthInfoPlatSZ.ini beside the
// program, pointing at this machine (the local PostgreSQL, schema szplat); a failure is reported per row.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Util;
using SelvaZa.DbCore;
using SelvaZa.DbCore.DBHelper;
using SelvaZa.DbCore.Entitys;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    public class frmPlatDataUpload : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 平台前置库设置文件
        /// </summary>
        private const string c_strSettingFile = "HealthInfoPlatSZ.ini";

        private UploadTypeEnum m_enmUploadType;
        private readonly clsDcl_Common m_objDomain = new clsDcl_Common();

        private Panel pnlTop;
        private Label lblTable;
        private ComboBox cboTable;
        private ComboBox cboUpload;
        private DateTimePicker dtpBegin;
        private DateTimePicker dtpEnd;
        private Button btnQuery;
        private Button btnSaveMapping;
        private Button btnUpload;
        private CheckBox chkAll;
        internal DataGridView dgvData;
        private Label lblStatus;

        public frmPlatDataUpload() : this(0)
        {
        }

        public frmPlatDataUpload(int p_intUploadType)
        {
            InitializeComponent();
            m_mthSetUploadType(p_intUploadType);
        }

        /// <summary>
        /// 主窗体菜单: m_mthShow(上传类型)
        /// </summary>
        public void m_mthShow(string p_strUploadType)
        {
            m_mthSetUploadType(Convert.ToInt32(p_strUploadType));
            this.Show();
        }

        private void m_mthSetUploadType(int p_intUploadType)
        {
            m_enmUploadType = (UploadTypeEnum)p_intUploadType;
            this.btnSaveMapping.Visible = m_enmUploadType == UploadTypeEnum.Mapping;
            this.cboUpload.Visible = m_enmUploadType == UploadTypeEnum.Normal;
            this.cboTable.DataSource = null;
            this.cboTable.Items.Clear();
            switch (m_enmUploadType)
            {
                case UploadTypeEnum.Normal:
                    this.Text = "平台数据上传(护理记录)";
                    this.lblTable.Text = "表单";
                    break;
                case UploadTypeEnum.Dict:
                    this.Text = "平台数据上传(字典)";
                    this.lblTable.Text = "字典表";
                    this.cboTable.Items.AddRange(new object[] { "TB_DIC_Department", "TB_DIC_KSDZZD", "TB_DIC_YPDZZD", "TB_DIC_ZLXMDZZD" });
                    break;
                case UploadTypeEnum.Mapping:
                    this.Text = "平台数据上传(对照表)";
                    this.lblTable.Text = "对照表";
                    this.cboTable.Items.AddRange(new object[] { "TB_DIC_KSDZZD", "TB_DIC_YPDZZD", "TB_DIC_ZLXMDZZD" });
                    break;
                default:
                    this.Text = "平台数据上传(门诊就诊记录)";
                    this.lblTable.Text = "平台表";
                    this.cboTable.Items.AddRange(new object[] { "TB_EMR_MZCGJCJL" });
                    break;
            }
            if (this.cboTable.Items.Count > 0) this.cboTable.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.lblTable = new Label();
            this.cboTable = new ComboBox();
            this.cboUpload = new ComboBox();
            this.dtpBegin = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.btnQuery = new Button();
            this.btnSaveMapping = new Button();
            this.btnUpload = new Button();
            this.chkAll = new CheckBox();
            this.dgvData = new DataGridView();
            this.lblStatus = new Label();
            this.lblTable.SetBounds(8, 12, 50, 20);
            this.cboTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTable.SetBounds(60, 8, 200, 24);
            this.cboUpload.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboUpload.Items.AddRange(new object[] { "未上传", "已上传", "全部" });
            this.cboUpload.SelectedIndex = 0;
            this.cboUpload.SetBounds(266, 8, 80, 24);
            this.dtpBegin.Format = DateTimePickerFormat.Custom;
            this.dtpBegin.CustomFormat = "yyyy-MM-dd";
            this.dtpBegin.Value = DateTime.Today.AddDays(-7);
            this.dtpBegin.SetBounds(354, 8, 110, 24);
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Value = DateTime.Today;
            this.dtpEnd.SetBounds(470, 8, 110, 24);
            this.btnQuery.Text = "查询";
            this.btnQuery.SetBounds(590, 6, 70, 28);
            this.btnQuery.Click += (s, e) => m_mthQuery();
            this.btnSaveMapping.Text = "保存对照";
            this.btnSaveMapping.SetBounds(666, 6, 80, 28);
            this.btnSaveMapping.Click += (s, e) => m_mthSaveMapping();
            this.btnUpload.Text = "上传";
            this.btnUpload.SetBounds(752, 6, 70, 28);
            this.btnUpload.Click += (s, e) => m_mthUpload();
            this.chkAll.Text = "全选";
            this.chkAll.SetBounds(830, 10, 60, 22);
            this.chkAll.CheckedChanged += (s, e) =>
            {
                foreach (DataGridViewRow row in this.dgvData.Rows) row.Cells["sel"].Value = this.chkAll.Checked;
            };
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 40;
            this.pnlTop.Controls.AddRange(new Control[] { this.lblTable, this.cboTable, this.cboUpload, this.dtpBegin, this.dtpEnd,
                this.btnQuery, this.btnSaveMapping, this.btnUpload, this.chkAll });
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.BackgroundColor = Color.White;
            this.lblStatus.Dock = DockStyle.Bottom;
            this.lblStatus.Height = 24;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlTop);
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "frmPlatDataUpload";
            this.Load += new EventHandler(this.frmPlatDataUpload_Load);
        }

        private void frmPlatDataUpload_Load(object sender, EventArgs e)
        {
            if (m_enmUploadType == UploadTypeEnum.Normal)
            {
                // 子模板(有对应平台表的表单)
                DataTable dtTemp;
                m_objDomain.m_lngGetTemplate(string.Empty, string.Empty, out dtTemp);
                if (!dtTemp.IsNullOrEmpty())
                {
                    DataView dv = new DataView(dtTemp, "PARENTTEMPID <> 0", "tempid", DataViewRowState.CurrentRows);
                    this.cboTable.DisplayMember = "tempname";
                    this.cboTable.ValueMember = "tempid";
                    this.cboTable.DataSource = dv.ToTable();
                }
            }
            m_mthQuery();
        }

        /// <summary>
        /// 当前要上传到的平台表名
        /// </summary>
        private string m_strTableName
        {
            get
            {
                if (m_enmUploadType == UploadTypeEnum.Normal)
                {
                    DataRowView drv = this.cboTable.SelectedItem as DataRowView;
                    return drv == null ? null : drv["tablename"].ToString();
                }
                return this.cboTable.SelectedItem == null ? null : this.cboTable.SelectedItem.ToString();
            }
        }

        private void m_mthQuery()
        {
            string strBegin = this.dtpBegin.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEnd = this.dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59");
            DataTable dtData = null;
            switch (m_enmUploadType)
            {
                case UploadTypeEnum.Normal:
                    DataRowView drv = this.cboTable.SelectedItem as DataRowView;
                    if (drv != null)
                    {
                        string strUpload = this.cboUpload.SelectedIndex == 2 ? string.Empty : this.cboUpload.SelectedIndex.ToString();
                        m_objDomain.m_lngGetTemplateRecordByTempid(drv["tempid"].ToString(), strUpload, out dtData);
                    }
                    break;
                case UploadTypeEnum.Dict:
                    if (m_strTableName != null) m_objDomain.m_lngGetDictDataByTableName(strBegin, strEnd, m_strTableName, out dtData);
                    break;
                case UploadTypeEnum.Mapping:
                    if (m_strTableName != null) m_objDomain.m_lngGetMappingDataByTableName(strBegin, strEnd, m_strTableName, out dtData);
                    break;
                default:
                    if (m_strTableName != null) m_objDomain.m_lngGetMZVisitRecords(strBegin, strEnd, m_strTableName, out dtData);
                    break;
            }
            this.dgvData.DataSource = null;
            this.dgvData.Columns.Clear();
            DataGridViewCheckBoxColumn colSel = new DataGridViewCheckBoxColumn();
            colSel.Name = "sel";
            colSel.HeaderText = "选择";
            colSel.Width = 40;
            this.dgvData.Columns.Add(colSel);
            this.dgvData.DataSource = dtData;
            foreach (DataGridViewColumn col in this.dgvData.Columns)
            {
                col.ReadOnly = col.Name != "sel" && !(m_enmUploadType == UploadTypeEnum.Mapping && m_blnIsMappingColumn(col.Name));
            }
            this.lblStatus.Text = "共 " + (dtData == null ? 0 : dtData.Rows.Count) + " 条";
        }

        private static bool m_blnIsMappingColumn(string p_strColumn)
        {
            string[] arrColumns = { "wjwksdm", "wjwksmc", "ybjksdm", "ybjksmc", "gjycbm", "ybmlbm", "ybypmc", "ypspwybsdm", "ypspwybsmc", "wjsfdm", "wjsfmc", "ybsfxmbm", "ybsfxmmc" };
            return arrColumns.Contains(p_strColumn.ToLower());
        }

        private static string m_strCell(DataRow dr, string p_strColumn)
        {
            return dr.Table.Columns.Contains(p_strColumn) && dr[p_strColumn] != DBNull.Value ? dr[p_strColumn].ToString() : string.Empty;
        }

        /// <summary>
        /// 保存勾选行的对照关系
        /// </summary>
        private void m_mthSaveMapping()
        {
            this.dgvData.EndEdit();
            int intOk = 0, intFail = 0;
            foreach (DataRow dr in m_lstSelectedRows())
            {
                long lngRes;
                if (dr.Table.Columns.Contains("deptid_chr"))
                {
                    lngRes = m_objDomain.m_lngSaveDeptMappingData(m_strCell(dr, "deptid_chr"), m_strCell(dr, "wjwksdm"), m_strCell(dr, "wjwksmc"), m_strCell(dr, "ybjksdm"), m_strCell(dr, "ybjksmc"));
                }
                else if (dr.Table.Columns.Contains("medicineid_chr"))
                {
                    lngRes = m_objDomain.m_lngSaveMedicineMappingData(m_strCell(dr, "medicineid_chr"), m_strCell(dr, "gjycbm"), m_strCell(dr, "ybmlbm"), m_strCell(dr, "ybypmc"), m_strCell(dr, "ypspwybsdm"), m_strCell(dr, "ypspwybsmc"));
                }
                else
                {
                    lngRes = m_objDomain.m_lngSaveCureItemMappingData(m_strCell(dr, "itemid_chr"), m_strCell(dr, "wjsfdm"), m_strCell(dr, "wjsfmc"), m_strCell(dr, "ybsfxmbm"), m_strCell(dr, "ybsfxmmc"));
                }
                if (lngRes > 0) intOk++; else intFail++;
            }
            UtilHelper.ShowOk("保存对照：成功 " + intOk + " 条，失败 " + intFail + " 条");
        }

        private List<DataRow> m_lstSelectedRows()
        {
            List<DataRow> lst = new List<DataRow>();
            foreach (DataGridViewRow row in this.dgvData.Rows)
            {
                if (row.Cells["sel"].Value is bool && (bool)row.Cells["sel"].Value)
                {
                    DataRowView drv = row.DataBoundItem as DataRowView;
                    if (drv != null) lst.Add(drv.Row);
                }
            }
            return lst;
        }

        /// <summary>
        /// 平台前置库连接串 (HealthInfoPlatSZ.ini: ConnStr=...)
        /// </summary>
        private static string m_strPlatConnStr()
        {
            string strFile = Path.Combine(Application.StartupPath, c_strSettingFile);
            if (!File.Exists(strFile)) return null;
            foreach (string strLine in File.ReadAllLines(strFile))
            {
                if (strLine.Trim().StartsWith("ConnStr=", StringComparison.OrdinalIgnoreCase))
                {
                    return strLine.Trim().Substring("ConnStr=".Length);
                }
            }
            return null;
        }

        /// <summary>
        /// 行数据转为平台表实体: 同名(不分大小写)的列赋给实体属性, 推送时间取当前时间
        /// </summary>
        private static EntityBase m_objToEntity(Type p_typEntity, DataRow dr)
        {
            EntityBase objEntity = (EntityBase)Activator.CreateInstance(p_typEntity);
            foreach (KeyValuePair<EntityAttribute, PropertyInfo> col in DbContext.GetColumns(p_typEntity))
            {
                if (col.Key.IsIdentity || !col.Value.CanWrite) continue;
                Type typProp = Nullable.GetUnderlyingType(col.Value.PropertyType) ?? col.Value.PropertyType;
                string strField = col.Key.FieldName;
                if (strField == "PUSH_TIME" || strField == "PUSH_DATE")
                {
                    col.Value.SetValue(objEntity, strField == "PUSH_DATE" ? DateTime.Today : DateTime.Now, null);
                    continue;
                }
                DataColumn dc = dr.Table.Columns.Cast<DataColumn>().FirstOrDefault(c => string.Equals(c.ColumnName, strField, StringComparison.OrdinalIgnoreCase));
                if (dc == null || dr[dc] == DBNull.Value || dr[dc].ToString() == string.Empty) continue;
                col.Value.SetValue(objEntity, Convert.ChangeType(dr[dc], typProp), null);
            }
            return objEntity;
        }

        /// <summary>
        /// 上传勾选的行
        /// </summary>
        private void m_mthUpload()
        {
            this.dgvData.EndEdit();
            List<DataRow> lstRows = m_lstSelectedRows();
            if (lstRows.Count == 0)
            {
                UtilHelper.ShowWarn("请勾选要上传的数据");
                return;
            }
            string strTable = m_strTableName;
            Type typEntity = string.IsNullOrEmpty(strTable) ? null : typeof(frmPlatDataUpload).Assembly.GetTypes()
                .FirstOrDefault(t => t.Namespace == typeof(frmPlatDataUpload).Namespace + ".Models" && string.Equals(t.Name, strTable, StringComparison.OrdinalIgnoreCase)
                    && typeof(EntityBase).IsAssignableFrom(t));
            if (typEntity == null)
            {
                UtilHelper.ShowWarn("平台表 " + strTable + " 没有对应的实体，不能上传");
                return;
            }
            string strConnStr = m_strPlatConnStr();
            if (string.IsNullOrEmpty(strConnStr))
            {
                UtilHelper.ShowWarn("未设置平台前置库连接(" + c_strSettingFile + " 的 ConnStr)");
                return;
            }
            DbContext objContext = new DbContext(new DbHelper(strConnStr));
            List<string> lstUploaded = new List<string>();
            int intFail = 0;
            string strError = null;
            foreach (DataRow dr in lstRows)
            {
                try
                {
                    objContext.Insert(m_objToEntity(typEntity, dr));
                    if (dr.Table.Columns.Contains("seqid")) lstUploaded.Add(dr["seqid"].ToString());
                }
                catch (Exception ex)
                {
                    intFail++;
                    if (strError == null) strError = ex.Message;
                    Loger.LogError("上传平台表" + strTable + "失败：" + ex.Message);
                }
            }
            if (m_enmUploadType == UploadTypeEnum.Normal && lstUploaded.Count > 0)
            {
                m_objDomain.m_lngModifyUploadStatus(lstUploaded, 1);
            }
            int intOk = lstRows.Count - intFail;
            if (intFail == 0)
            {
                UtilHelper.ShowOk("上传成功 " + intOk + " 条");
            }
            else
            {
                UtilHelper.ShowWarn("上传成功 " + intOk + " 条，失败 " + intFail + " 条：" + strError);
            }
            if (m_enmUploadType == UploadTypeEnum.Normal) m_mthQuery();
        }
    }
}
