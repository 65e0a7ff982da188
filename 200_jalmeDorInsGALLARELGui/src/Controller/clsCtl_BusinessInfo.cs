/*
 * Drives the business-information query form. m_mthInit fills the three query combo boxes from
 * three sources: a fixed code list, a fixed pair of settlement labels and the "ServiceType"
 * dictionary. m_mthGetInfo validates the inputs with m_mthCheckValid, packs them into a
 * BIZH120102_vo and calls the insurance interface inside a wait dialog. A successful result goes
 * to m_mthShowTable, which turns gender and insurance codes into labels, renames the columns to
 * Chinese headers and binds the table to the grid. Set_GUI_Apperance must run first, because every
 * method reads controls through m_objViewer.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using System;
using System.Windows.Forms;
using System.Data;

using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility.WaitForm;
namespace jalmeDor.Ins.GALLAREL.Gui.Controller
{
    class clsCtl_BusinessInfo : clsController_Base
    {
        public clsDcl_InsMain objInsMain = new clsDcl_InsMain();
        /// <summary>
        /// Supplies the organisation code for requests and performs the interface call in
        /// m_mthGetInfo.
        /// </summary>
        clsYBInterface ybInterface = new clsYBInterface();
        private frmBusinessInfo m_objViewer = null;
        private clsDcl_InsMain objMain = new clsDcl_InsMain();

        /// <summary>   
        /// 获取窗体上相应的控件
        /// </summary>   
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the form passed in to be a frmBusinessInfo; any other child form
            // throws InvalidCastException here.
            m_objViewer = (frmBusinessInfo)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 初始化查询条件
        /// </summary>
        public void m_mthInit()
        {
            //入参类型
            System.Data.DataTable dtblCode = new System.Data.DataTable();
            dtblCode.Columns.Add("key");
            dtblCode.Columns.Add("value");
            // Each entry is "code:label", and the loop splits it at the first colon. For example,
            // "aac001:电脑号" gives key "aac001" and value "电脑号".
            string[] strListCode = { "aac001:电脑号", "aac002:社会保障号码", "bka100:社保卡号", "aaz218:就医登记号", "bka025:住院号" };
            for (int i = 0; i < strListCode.Length; i++)
            {
                DataRow row = dtblCode.NewRow();
                row["key"] = strListCode[i].Substring(0, strListCode[i].IndexOf(":"));
                row["value"] = strListCode[i].Substring(strListCode[i].IndexOf(":") + 1);
                dtblCode.Rows.Add(row);
            }
            // The key is what the combo box shows, and so what cmbType.Text returns; m_mthGetInfo
            // sends that code as bka895, while the label is only the selected value.
            m_objViewer.cmbType.DisplayMember = "key";
            m_objViewer.cmbType.ValueMember = "value";
            m_objViewer.cmbType.DataSource = dtblCode;
            //结算标识
            m_objViewer.cmbPayFlag.Items.Add("未结算");
            m_objViewer.cmbPayFlag.Items.Add("已结算");
            //主业务关键字
            System.Data.DataTable dtFunc = new System.Data.DataTable();
            // When the dictionary returns no rows, the combo box gets no data source, so unless it
            // has items of its own m_mthCheckValid rejects the query at the 业务类型 check.
            objInsMain.m_lngGetInterfaceDic("022", "ServiceType", out dtFunc);
            if (dtFunc.Rows.Count > 0)
            {
                // Here code_vchr is displayed, so cmbBusType.Text, which is sent as aka130, is the
                // dictionary code rather than its name.
                m_objViewer.cmbBusType.DisplayMember = "code_vchr";
                m_objViewer.cmbBusType.ValueMember = "name_vchr";
                m_objViewer.cmbBusType.DataSource = dtFunc;
            }
        }
        /// <summary>
        /// 查询业务信息
        /// </summary>
        public void m_mthGetInfo()
        {
            if (m_mthCheckValid())
            {
                BIZH120102_vo bizh120102 = new BIZH120102_vo();
                bizh120102.bka895 = m_objViewer.cmbType.Text;       //入参类型
                bizh120102.bka896 = m_objViewer.m_txtTypeValue.Text;         //入参值
                bizh120102.akb020 = ybInterface.GetOrganCode();              //医院id
                bizh120102.aka130 = m_objViewer.cmbBusType.Text;    //业务类型
                bizh120102.bka891 = m_objViewer.cmbPayFlag.SelectedIndex.ToString();  //结算标识
                // Both dates are sent as eight digits, year then month then day; the code does not
                // check them against each other.
                bizh120102.aae030 = m_objViewer.m_timeStart.Value.ToString("yyyyMMdd");      //业务日期开始
                bizh120102.aae031 = m_objViewer.m_timeStop.Value.ToString("yyyyMMdd");       //业务日期结束

                // The interface call runs inside the wait dialog, and the grid update and the
                // warning are both passed through o.Context.Send rather than run straight from the
                // worker code.
                WaittingUI.WaittingForWork(o =>
                {
                    OperateResult<DataTable> result = ybInterface.YB_DT_Invoke(bizh120102, "bizinfo");
                    if (result.IsSuccess)
                    {
                        o.Context.Send(t => { m_mthShowTable(result.Content); }, null);
                    }
                    else
                    {
                        o.Context.Send(t => { UtilTools.ShowWarn(result.ErrorMessage); }, null);
                    }
                }, null, "正在调用API接口获取业务信息，请稍等");
            }
        }
        /// <summary>
        /// 填充表格
        /// </summary>
        /// <param name="dt"></param>
        public void m_mthShowTable(DataTable dt)
        {
            // An empty result leaves the grid bound to whatever it showed before, with no message.
            if (dt.Rows.Count > 0)
            {
                // Values are rewritten in place. Gender "1" and "2" become 男 and 女, and any other
                // gender value is kept. For insurance, 310, 391 and 410 get names, and every other
                // code, blank included, becomes 生育.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //性别
                    if (dt.Rows[i]["aac004"].ToString() == "1") dt.Rows[i]["aac004"] = "男";
                    else if (dt.Rows[i]["aac004"].ToString() == "2") dt.Rows[i]["aac004"] = "女";
                    //险种
                    if (dt.Rows[i]["aae140"].ToString() == "310") dt.Rows[i]["aae140"] = "城镇职工基本医疗";
                    else if (dt.Rows[i]["aae140"].ToString() == "391") dt.Rows[i]["aae140"] = "城乡居民基本医疗";
                    else if (dt.Rows[i]["aae140"].ToString() == "410") dt.Rows[i]["aae140"] = "工伤";
                    else dt.Rows[i]["aae140"] = "生育";
                }
                //汉化为表头
                dt.Columns["akb020"].ColumnName = "医疗机构编号";
                // Each rename looks the column up by its interface name; if the response lacks one
                // of these columns, the lookup returns null and the assignment throws, so the
                // result must carry all of them.
                dt.Columns["aka130"].ColumnName = "业务类型";
                dt.Columns["aaa027"].ColumnName = "医保中心编码";
                dt.Columns["aac001"].ColumnName = "电脑号";
                dt.Columns["aac003"].ColumnName = "姓名";
                dt.Columns["aac004"].ColumnName = "性别";
                dt.Columns["aac002"].ColumnName = "社会保障号码";
                dt.Columns["bka100"].ColumnName = "医保卡号";
                dt.Columns["aac006"].ColumnName = "出生日期";
                dt.Columns["aae005"].ColumnName = "联系电话";
                dt.Columns["aab001"].ColumnName = "单位编码";
                dt.Columns["bka008"].ColumnName = "单位名称";
                dt.Columns["bka503"].ColumnName = "医保医师编码";
                dt.Columns["baa027"].ColumnName = "参保地统筹区";
                dt.Columns["bka006"].ColumnName = "待遇类别";
                dt.Columns["bka013"].ColumnName = "业务登记日期";
                dt.Columns["bka014"].ColumnName = "登记人工号";
                dt.Columns["bka034"].ColumnName = "结束人";
                dt.Columns["bka033"].ColumnName = "结束人工号";
                dt.Columns["bka891"].ColumnName = "结算标识";
                dt.Columns["bka039"].ColumnName = "完成标志";
                dt.Columns["bka015"].ColumnName = "登记人";
                dt.Columns["bka032"].ColumnName = "业务结束日期";
                dt.Columns["bka031"].ColumnName = "出院疾病诊断";
                dt.Columns["bka030"].ColumnName = "住院天数";
                dt.Columns["akb021"].ColumnName = "定点医疗机构名称";
                dt.Columns["aaz218"].ColumnName = "就医登记号";
                dt.Columns["bka017"].ColumnName = "业务开始时间";
                dt.Columns["bka019"].ColumnName = "入院科室";
                dt.Columns["bka021"].ColumnName = "入院病区";
                dt.Columns["bka023"].ColumnName = "入院床位号";
                dt.Columns["bka025"].ColumnName = "住院号";
                dt.Columns["bka026"].ColumnName = "入院疾病诊断（ICD码）";
                dt.Columns["bka036"].ColumnName = "用卡标志";
                dt.Columns["bka042"].ColumnName = "工伤生育凭证号";
                dt.Columns["bka043"].ColumnName = "备注";
                dt.Columns["bka045"].ColumnName = "结算日期";
                dt.Columns["bka046"].ColumnName = "结算人工号";
                dt.Columns["bka047"].ColumnName = "结算人";
                dt.Columns["bka502"].ColumnName = "医院级别";
                dt.Columns["bka501"].ColumnName = "行政区域";
                dt.Columns["bka005"].ColumnName = "行政职务级别";
                dt.Columns["bka004"].ColumnName = "人员类别";
                dt.Columns["aae140"].ColumnName = "险种编码";

                // The renamed table itself becomes the grid's source, so its Chinese column names
                // become the grid headers.
                m_objViewer.dataGridView1.DataSource = dt;
            }

        }
        /// <summary>
        /// 查询条件校验
        /// </summary>
        /// <returns></returns>
        public bool m_mthCheckValid()
        {
            // The checks run in form order and stop at the first failure, warning and moving focus
            // to that control; the typed value is only checked for being empty, not for its
            // format.
            if (m_objViewer.cmbType.SelectedIndex < 0)
            {
                UtilTools.ShowWarn("请选择入参类型");
                m_objViewer.cmbType.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(m_objViewer.m_txtTypeValue.Text))
            {
                UtilTools.ShowWarn("请输入查询的值");
                m_objViewer.m_txtTypeValue.Focus();
                return false;
            }
            if (m_objViewer.cmbBusType.SelectedIndex < 0)
            {
                UtilTools.ShowWarn("请选择业务类型");
                m_objViewer.cmbBusType.Focus();
                return false;
            }
            if (m_objViewer.cmbPayFlag.SelectedIndex < 0)
            {
                UtilTools.ShowWarn("请选择结算标识");
                m_objViewer.cmbPayFlag.Focus();
                return false;
            }

            return true;
        }
    }
}
