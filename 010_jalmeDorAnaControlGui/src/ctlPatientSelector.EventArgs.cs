namespace jalmeDor.Ana.Control.Gui
{
    using jalmeDor.Base.Global.Data;
    using PinkieControls;
    using System;

    /// <summary>
    /// 查询病人后选中事件参数
    /// </summary>
    public class PatientSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// 选择的病人信息
        /// </summary>
        public clsGlobalPatientBaseInfo_VO m_objSeledctedPatient = null;
    }


    /// <summary>
    /// 选择科室后选中后触发事件的参数
    /// </summary>
    public class DeptSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// 科室对象
        /// </summary>
        public clsDepartment m_objDepartment;


    }

    /// <summary>
    /// 科室信息
    /// </summary>
    public class clsDepartment
    {
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptID;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWBCode;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPYCode;
    }

    /// <summary>
    /// 选择病床后触发事件的参数
    /// </summary>
    public class BedSelectedEventArgs : EventArgs
    {
       
    }

    /// <summary>
    /// 病床信息
    /// </summary>
    public class clsBed
    {
        /// <summary>
        /// 病床ID
        /// </summary>
        public string m_strBedID;
        /// <summary>
        /// 病床名称
        /// </summary>
        public string m_strBedName;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName;
    }
}
