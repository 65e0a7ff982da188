namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 入院记录默认值 Domain(取病人入院记录的初步诊断等): 没有文件持有它; 它的方法 lngGetAllInPatientCaseHisoryDefault
    /// 即 109 数据共享 Domain(jalmeDor.Emr.DataEngine.Gui.clsDataShareToolDomain)的同名方法, 故由它派生。
    /// </summary>
    public class clsInPatientCaseHisoryDefaultDomain : jalmeDor.Emr.DataEngine.Gui.clsDataShareToolDomain
    {
    }
}
