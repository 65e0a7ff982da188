using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱录入界面的状态字段 (各 partial 文件读写，声明于此)
    /// </summary>
    public partial class frmBIHOrderInput
    {
        /// <summary>界面业务控制</summary>
        internal clsBIHOrderInputDomain m_objDomain;
        /// <summary>特殊医嘱类别设置</summary>
        public jalmeDor.Base.ValueObject.clsSPECORDERCATE m_objSpecateVo;
        /// <summary>列表中的医嘱(与 m_dtvOrder 行对应)</summary>
        public List<clsBIHOrder> m_arlOrder = new List<clsBIHOrder>();
        /// <summary>是否显示费用提示列表</summary>
        internal bool m_IsDisPlayToolTip = false;
        /// <summary>当前病人费用类别ID</summary>
        internal string m_strPaytypeid = "";
        /// <summary>医嘱列表原选中前景色</summary>
        private Color selectOldColor;
        /// <summary>合理用药病人信息</summary>
        private jalmeDor.Ums.Interface.clsPASSPatientInfo patientVO = null;
        /// <summary>当前病人住院号</summary>
        public string CurrentPatientInhjalririaNo = "";
        /// <summary>特殊使用级抗菌药物登记</summary>
        internal frmSpecialMedRegister frmSMR = null;
        /// <summary>病人 ICD10 诊断</summary>
        internal ArrayList obj_ICD10 = null;
        /// <summary>临床路径面板: 即 f2 (参数 1150 为 1 时按名称从 Cp.Opr.Gui.dll 建立的 frmListCp)</summary>
        private dynamic m_frmCp { get { return f2; } }
        /// <summary>临床路径面板(同 m_frmCp)</summary>
        private dynamic m_frmClinicalPath { get { return f2; } }
    }
}
