namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页 (2016 version): the name 116's 病历检索 opens for a hospital with parameter 9696 set (m_blnIsZheJiang). Its form is in no
    /// file (110 holds only that version's domain and print tool): it is the same first page as frmInHjalririaMainRecord_2012New, with the
    /// caller's constructor.
    /// </summary>
    public class frmInHjalririaMainRecord_2016NewTR : frmInHjalririaMainRecord_2012New
    {
        public frmInHjalririaMainRecord_2016NewTR(string p_strAreaID, string p_strInPatientID, string p_strRegisterID)
            : base(p_strAreaID, p_strInPatientID, p_strRegisterID)
        {
        }
    }
}
