using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.GeneralInterface.Viewer;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json;

namespace jalmeDor.Base.GeneralInterface.Controller
{
    /// <summary>
    /// 数据关系维护 (frmDataStructConfig) 控制:
    /// 左侧树 = 本院的平台/组 (根, Name 为组ID) 及其功能 (子, Name 为功能ID);
    /// 右侧表 = 选中功能的字段对应 (HisStruct -> PlatformStruct, colDesc), 提交时以 XML 存回。
    /// 组表取 m_lngGetPlatformRelation 的 GROUPID_CHR/GROUPNAME_VCHR 列, 功能表取 m_lngSelectDataStructs(组ID) 的 FUNCTIONID_CHR/FUNCTIONNAME_VCHR 列。
    /// </summary>
    public class clsCtl_DataStructConfig : clsController_Base
    {
        private frmDataStructConfig m_objViewer;

        private static string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmDataStructConfig)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 加载功能树
        /// </summary>
        public void m_mthInitForm()
        {
            m_objViewer.tvFuncInfo.Nodes.Clear();
            m_objViewer.dgvDataStruct.DataSource = m_dtbNewStruct();
            try
            {
                Inf_clsGeneralInterface_svc objSvc = clsServiceProxyFactory.Create<Inf_clsGeneralInterface_svc>();
                DataTable dtbGroup;
                if (objSvc.m_lngGetPlatformRelation(m_strHjalririaID, out dtbGroup) < 0 || dtbGroup == null)
                {
                    return;
                }
                foreach (DataRow drGroup in dtbGroup.Rows)
                {
                    string strGroupID = m_strValue(drGroup, "GROUPID_CHR");
                    TreeNode nodeGroup = m_objViewer.tvFuncInfo.Nodes.Add(strGroupID, m_strValue(drGroup, "GROUPNAME_VCHR") + "(" + strGroupID + ")");

                    DataTable dtbFunc;
                    if (objSvc.m_lngSelectDataStructs(strGroupID, m_strHjalririaID, out dtbFunc) < 0 || dtbFunc == null)
                    {
                        continue;
                    }
                    foreach (DataRow drFunc in dtbFunc.Rows)
                    {
                        string strFuncID = m_strValue(drFunc, "FUNCTIONID_CHR");
                        nodeGroup.Nodes.Add(strFuncID, m_strValue(drFunc, "FUNCTIONNAME_VCHR") + "(" + strFuncID + ")");
                    }
                }
                m_objViewer.tvFuncInfo.ExpandAll();
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件Base.GeneralInterface.Svc.GeneralQuery)操作异常，" + ex.Message);
            }
        }

        /// <summary>
        /// 显示功能的字段对应
        /// </summary>
        public void m_mthAddStructDetail(string p_strGroupID, string p_strFunctionID)
        {
            DataTable dtbStruct = m_dtbNewStruct();
            clsInsGeneralVO objGeneralVO;
            if (new clsCtl_GeneralController().m_lngSelectDataStructs(p_strFunctionID, p_strGroupID, out objGeneralVO) >= 0
                && objGeneralVO != null && !string.IsNullOrEmpty(objGeneralVO.strDataStruct))
            {
                string strDataStruct = objGeneralVO.strDataStruct.Trim();
                if (strDataStruct.StartsWith("<"))
                {
                    DataTable dtbXml = clsXmlConverter.XmlToDataTable(strDataStruct);
                    if (dtbXml != null)
                    {
                        foreach (DataRow dr in dtbXml.Rows)
                        {
                            dtbStruct.Rows.Add(m_strValue(dr, "HisStruct"), m_strValue(dr, "PlatformStruct"), m_strValue(dr, "colDesc"));
                        }
                    }
                }
                else if (strDataStruct.StartsWith("{"))
                {
                    Dictionary<string, string> dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(strDataStruct);
                    foreach (KeyValuePair<string, string> kv in dic)
                    {
                        dtbStruct.Rows.Add(kv.Key, kv.Value, "");
                    }
                }
            }
            m_objViewer.dgvDataStruct.DataSource = dtbStruct;
        }

        /// <summary>
        /// 把表中的字段对应以 XML 存回
        /// </summary>
        public void m_mthSaveXml(string p_strGroupID, string p_strFunctionID)
        {
            m_objViewer.dgvDataStruct.EndEdit();
            DataTable dtbStruct = m_objViewer.dgvDataStruct.DataSource as DataTable;
            if (dtbStruct == null)
            {
                return;
            }
            dtbStruct.AcceptChanges();
            string strXml = clsXmlConverter.DataTableToXml(dtbStruct);
            try
            {
                Inf_clsGeneralInterfaceRequired_svc objSvc = clsServiceProxyFactory.Create<Inf_clsGeneralInterfaceRequired_svc>();
                string strMsg;
                if (objSvc.m_lngSaveDataStruct(p_strGroupID, p_strFunctionID, strXml, m_strHjalririaID, out strMsg) > 0)
                {
                    MessageBox.Show("保存成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败 " + strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件Base.GeneralInterface.Svc.clsGeneralRequired)操作异常，" + ex.Message);
                MessageBox.Show("保存失败 " + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static DataTable m_dtbNewStruct()
        {
            DataTable dtb = new DataTable("item");
            dtb.Columns.Add("HisStruct");
            dtb.Columns.Add("PlatformStruct");
            dtb.Columns.Add("colDesc");
            return dtb;
        }

        private static string m_strValue(DataRow p_dr, string p_strColumn)
        {
            return p_dr.Table.Columns.Contains(p_strColumn) ? p_dr[p_strColumn].ToString().Trim() : string.Empty;
        }
    }
}
