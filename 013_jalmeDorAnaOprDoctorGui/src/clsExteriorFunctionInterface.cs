using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 文本模板窗体(frmTextTemplate)使用的当前病人. 
    /// (自定义表单库 331 Pub.CustomForm.Gui 中有同名类, 该库不在构建中)
    /// </summary>
    public class clsExteriorFunctionInterface
    {
        private static clsEmrPatient_VO m_objCurrentPatient;

        /// <summary>
        /// 界面的病人对象
        /// </summary>
        public static clsEmrPatient_VO s_ObjCurrentPatient
        {
            get { return m_objCurrentPatient; }
            set { m_objCurrentPatient = value; }
        }
    }
}
