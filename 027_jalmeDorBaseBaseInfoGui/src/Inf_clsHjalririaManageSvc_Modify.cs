/*
 * Write contract for Hjalriria records. Add and update each come in a plain form and a WithAddress
 * form. The WithAddress form appends parent ID, country, province, city, Xian, street and AGENCYID
 * fields plus p_strHosp_Wechatqrcode. Add returns its ID through out p_strHosp_Id, and the update
 * calls take that same name as an input.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsHjalririaManageSvc_Modify")]
    public interface Inf_clsHjalririaManageSvc_Modify
    {
        /// <summary>
        /// Every argument but p_intHosp_IsBranchcourts is a string, so the compiler cannot catch
        /// two same-typed arguments passed in the wrong order.
        /// </summary>
        long m_lngAddHjalririaInfo(string p_strHosp_ShowName, string p_strHosp_Address, string p_strHosp_Longitude, string p_strHosp_Latitude, string p_strHosp_Logo, string p_strHosp_Photo, string p_strHosp_PhoneNumber, string p_strHosp_PhoneNumber2, string p_strHosp_Zip, string p_strHosp_Memo, string p_strHosp_No, string p_strHosp_RealName, int p_intHosp_IsBranchcourts, string p_strPyCode, string p_strOpEmpId, out string p_strHosp_Id, string strid);
        long m_lngAddHjalririaInfoWithAddress(string p_strHosp_ShowName, string p_strHosp_Address, string p_strHosp_Longitude, string p_strHosp_Latitude, string p_strHosp_Logo, string p_strHosp_Photo, string p_strHosp_PhoneNumber, string p_strHosp_PhoneNumber2, string p_strHosp_Zip, string p_strHosp_Memo, string p_strHosp_No, string p_strHosp_RealName, int p_intHosp_IsBranchcourts, string p_strPyCode, string p_strOpEmpId, out string p_strHosp_Id, string p_strPARENT_HJALRIRIAID_CHR, string CountryID, string CountryName, string ProvinceID, string ProvinceName, string CityID, string CityName, string XianID, string XianName, string StreetID, string StreetName, string AGENCYID, string p_strHosp_Wechatqrcode);
        /// <summary>
        /// Delete takes p_intHosp_IsBranchcourts along with the ID, the same int parameter the add
        /// and update calls take.
        /// </summary>
        long m_lngDeleteHjalririaInfo(string p_strHosp_Id, int p_intHosp_IsBranchcourts);
        /// <summary>
        /// Same parameters as the plain add call, except that p_strHosp_Id is an input here and
        /// p_strOpEmpId is absent.
        /// </summary>
        long m_lngUpdateHjalririaInfo(string p_strHosp_ShowName, string p_strHosp_Address, string p_strHosp_Longitude, string p_strHosp_Latitude, string p_strHosp_Logo, string p_strHosp_Photo, string p_strHosp_PhoneNumber, string p_strHosp_PhoneNumber2, string p_strHosp_Zip, string p_strHosp_Memo, string p_strHosp_No, string p_strHosp_RealName, int p_intHosp_IsBranchcourts, string p_strPyCode, string p_strHosp_Id, string strid);
        long m_lngUpdateHjalririaInfoWithAddress(string p_strHosp_ShowName, string p_strHosp_Address, string p_strHosp_Longitude, string p_strHosp_Latitude, string p_strHosp_Logo, string p_strHosp_Photo, string p_strHosp_PhoneNumber, string p_strHosp_PhoneNumber2, string p_strHosp_Zip, string p_strHosp_Memo, string p_strHosp_No, string p_strHosp_RealName, int p_intHosp_IsBranchcourts, string p_strPyCode, string p_strHosp_Id, string p_strParentHosID, string CountryID, string CountryName, string ProvinceID, string ProvinceName, string CityID, string CityName, string XianID, string XianName, string StreetID, string StreetName, string AGENCYID, string p_strHosp_Wechatqrcode);
    }
}
