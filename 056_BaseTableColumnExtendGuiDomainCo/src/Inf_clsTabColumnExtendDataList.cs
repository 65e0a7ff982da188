using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace Base.TableColumnExtend.Gui.DomainController
{
    /// <summary>
    /// 字段扩展右键查询 中间件服务接口 (clsDcl_TabColumnExtendDataList 调用)
    /// </summary>
    [ComImport("Base.TableColumnExtend.Svc.dll", "Base.TableColumnExtend.Svc.clsTabColumnExtendDataList")]
    public interface Inf_clsTabColumnExtendDataList
    {
        /// <summary>
        /// 根据来源表名查询扩展字段的数据列表
        /// </summary>
        Int64 m_lngGetTabColumnExtendValueDataList(string p_strHjalririaID, string p_strTableBelong, List<string> p_lstTabColumnExtend, string p_strSearchKey, out DataTable p_dtbTabColumnExtendValueDataList);

        /// <summary>
        /// 根据来源表名及主键查询扩展字段的值
        /// </summary>
        Int64 m_lngQueryTabColumnExtendValue(string p_strHjalririaID, string p_strTableBelong, List<string> p_lstTabColumnExtend, string p_strPrimaryKey, out DataTable p_dtbTabColumnExtendValue);

        /// <summary>
        /// 根据来源表名及主键删除扩展字段的值
        /// </summary>
        Int64 m_mthDeleteTabColumnExtendValue(string p_strHjalririaID, string p_strTableBelong, List<string> p_lstPrimaryKey, string p_strEmpID);
    }
}
