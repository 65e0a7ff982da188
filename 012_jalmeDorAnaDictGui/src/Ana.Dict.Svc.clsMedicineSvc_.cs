/*
 * Declares the medicine dictionary contract: reads that hand DataTables, VO arrays, bools or a
 * double back through out parameters, and writes that take DataTables, clsMedicine_VO or
 * clsMedicineType_VO objects, or single id strings. Each call returns a long, and any further
 * results come back only through out or ref parameters; every out value is assigned whenever the
 * call returns normally, so callers need not initialise those variables. Several checks, such as
 * m_lngCheckIfHasStorage, m_lngCheckIfHasUsed and the same-medicine checks, answer with an out
 * bool. m_lngFindAllBase fills sixteen tables and one bool in a single call; the bool Isuse sits
 * between dtPharMatype and dtCATEID1, so positional out arguments must keep that order.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using jalmeDor;
using System.Security.Principal;
using System.Data;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// Medicine dictionary. Most members take an IPrincipal first and a hjalriria id string last.
    /// m_lngDoAddNewMedicine takes no hjalriria id. m_lngCheckIfHasUsed, m_lngSaveItemAlias and
    /// m_lngGetMedAGrade take no IPrincipal. Several list members take both an int intHjalriria and
    /// a hjalriria id string.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Med.Base.Svc.dll", "jalmeDor.Med.Base.Svc.clsMedicineSvc")]
    public interface Inf_clsMedicineSvc
    {
        /// <summary>
        /// 根据条件查询药品表中的数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="storageID"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        long m_lngGetMed(IPrincipal p_objPrincipal,
                         string storageID,
                         out DataTable dtbResult,
                         string p_strHospitlid_chr);

        /// <summary>
        /// Takes no filter: only the principal and the id string go in, and the result comes back
        /// as an out DataTable, so the caller's variable needs no value beforehand and whatever it
        /// held is replaced on a normal return.
        /// </summary>
        long m_lngGetMedType(IPrincipal p_objPrincipal,
                             out DataTable dtbResult,
                             string p_strHospitlid_chr);

        /// <summary>
        /// Besides the medicine id, the only value passed is the int p_ing. Its type sets no range,
        /// so any int, negative or zero included, reaches the service unchanged. With no out
        /// parameter, the long return is the only result the caller gets back.
        /// </summary>
        long m_lngSetStorage(IPrincipal p_objPrincipal,
                             string MedID,
                             int p_ing,
                             string p_strHospitlid_chr);

        /// <summary>
        /// Unlike m_lngCheckIfHasStorage and the other check members, which answer with an out
        /// bool, this one takes a helpCode string and answers with an out DataTable, so any
        /// yes-or-no decision is left to the caller's reading of the rows.
        /// </summary>
        long m_lngCheckIsUse(IPrincipal p_objPrincipal,
                             string helpCode,
                             out DataTable dt,
                             string p_strHospitlid_chr);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="medType"></param>
        /// <returns></returns>
        long m_lngGetMetDgList(IPrincipal p_objPrincipal,
                               string[] medType,
                               out DataTable dtbResult,
                               bool p_blSTOP,
                               int intHjalriria,
                               string p_strHospitlid_chr);

        /// <summary>
        /// 保存药品
        /// </summary>
        /// <param name="p_strType"></param>
        /// <param name="SaveDtb"></param>
        /// <param name="newID"></param>
        /// <param name="newItemID"></param>
        /// <param name="isInsertItem"></param>
        /// <param name="strEmpID"></param>
        /// <returns></returns>
        long m_lngSaveed(IPrincipal p_objPrincipal,
                         string p_strType,
                         System.Data.DataTable SaveDtb,
                         out string newID,
                         out string newItemID,
                         int isInsertItem,
                         string strEmpID,
                         bool isInsertIntoChangPrice,
                         string strStorageID,
                         string p_strHospitlid_chr);

        /// <summary>
        /// 根据药品名称获取药品ID
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strMedid"></param>
        /// <param name="stritemID"></param>
        /// <returns></returns>
        long m_lngGetItemID(IPrincipal p_objPrincipal,
                            string strMedid,
                            out string stritemID,
                            string p_strHospitlid_chr);

        /// <summary>
        /// 药品的中修改功能
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtbSave"></param>
        /// <param name="isInsertItem"></param>
        /// <param name="strEmpID"></param>
        /// <returns></returns>
        long m_lngModify(IPrincipal p_objPrincipal,
                         DataTable dtbSave,
                         int isInsertItem,
                         string strEmpID,
                         bool blnUpdatePubExp,
                         string p_strUpdateDsRetailprice,
                         int intHjalriria,
                         string p_strHospitlid_chr);
        /// <summary>
        /// 新增一条药品
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objMed"></param>
        /// <returns></returns>
        long m_lngDoAddNewMedicine(IPrincipal p_objPrincipal, clsMedicine_VO p_objMed);

        #region 修改，删除，查询 药品主表数据信息方法服务端接口[ByID]
        /// <summary>
        /// 根据ID修改药品主表数据信息方法
        /// </summary>
        /// <param name="obj_Principal"></param>
        /// <param name="objMed"></param>
        /// <param name="OldID"></param>
        /// <returns></returns>
        long m_lngDoUpdMedicineByID(IPrincipal obj_Principal, clsMedicine_VO objMed, string OldID, string p_strHjalririaId);

        /// <summary>
        /// 根据ID删除药品主表数据信息方法
        /// </summary>
        /// <param name="obj_Principal"></param>
        /// <param name="strID"></param>
        /// <returns></returns>
        long m_lngDeleteMedicineByID(IPrincipal obj_Principal, string strID, bool isDeleItem, string strEmpID, string p_strHjalririaId);

        /// <summary>
        /// 根据ID删除药品主表数据信息方法
        /// </summary>
        /// <param name="obj_Principal"></param>
        /// <param name="strID"></param>
        /// <returns></returns>
        long m_lngDeleteMedByID(IPrincipal obj_Principal, string strID, string p_strHjalririaId);

        /// <summary>
        /// 根据ID查询药品主表数据信息方法
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strMedID"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        long m_lngFindMedicineByID(IPrincipal p_objPrincipal, string strMedID, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaId);
        #endregion 修改，删除，查询 药品主表数据信息方法服务端接口[ByID]

        /// <summary>
        /// 根据任何查询药品主表数据信息方法
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strSubSQL"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        long m_lngFindMedicineByAny(IPrincipal p_objPrincipal, string strSubSQL, out clsMedicine_VO[] p_objResultArr, string p_strHjalririaId);

        #region 修改，删除，查询 药品类型数据信息方法服务端接口[ByID]
        /// <summary>
        /// 新增一条药品类型数据信息方法
        /// </summary>
        /// <param name="obj_Principal"></param>
        /// <param name="objMedType"></param>
        /// <returns></returns>
        long m_lngDoAddNewMedicineType(IPrincipal obj_Principal, clsMedicineType_VO objMedType, string p_strHjalririaId);

        /// <summary>
        /// 根据ID修改药品类型数据信息方法
        /// </summary>
        /// <param name="obj_Principal"></param>
        /// <param name="objMed"></param>
        /// <param name="OldID"></param>
        /// <returns></returns>
        long m_lngDoUpdMedicineTypeByID(IPrincipal obj_Principal, clsMedicineType_VO objMed, string OldID, string p_strHjalririaId);

        /// <summary>
        /// 根据ID查询药品类型数据信息方法
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strMedTypeID"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        long m_lngFindMedicineTypeByID(IPrincipal p_objPrincipal, string strMedTypeID, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaId);

        /// <summary>
        /// 查询所有药品类型数据信息方法
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        long m_lngFindAllMedicineType(IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr, string p_strHjalririaId);
        #endregion 修改，删除，查询 药品类型数据信息方法服务端接口[ByID]

        #region 修改，删除，查询 药品剂型数据信息方法服务端接口[ByID]
        /// <summary>
        /// 查询所有药品剂型数据信息方法
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        long m_lngFindAllMeicinePrep(IPrincipal p_objPrincipal, out clsMedicinePrepType_VO[] p_objResultArr, string p_strHjalririaId);
        #endregion 修改，删除，查询 药品剂型数据信息方法服务端接口[ByID]

        /// <summary>
        /// 获取药品
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        long m_lngGetMedicine(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaId);

        /// <summary>
        /// 查找基础信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtUnit"></param>
        /// <param name="dtMeicinePrep"></param>
        /// <param name="dtuse"></param>
        /// <param name="dtFreq"></param>
        /// <param name="dtvendor"></param>
        /// <param name="dtmedtype"></param>
        /// <param name="dtItemextype"></param>
        /// <param name="dtItemextype1"></param>
        /// <param name="dtItemextype3"></param>
        /// <param name="dtItemextype4"></param>
        /// <param name="dtZALRANEXTYPE"></param>
        /// <param name="dtItemextype5"></param>
        /// <param name="dtPharMatype"></param>
        /// <param name="Isuse"></param>
        /// <param name="dtCATEID1"></param>
        /// <param name="dtMedicineGrade"></param>
        /// <param name="dtMSort"></param>
        /// <returns></returns>
        long m_lngFindAllBase(IPrincipal p_objPrincipal,
                             out DataTable dtUnit,
                             out DataTable dtMeicinePrep,
                             out DataTable dtuse,
                             out DataTable dtFreq,
                             out DataTable dtvendor,
                             out DataTable dtmedtype,
                             out DataTable dtItemextype,
                             out DataTable dtItemextype1,
                             out DataTable dtItemextype3,
                             out DataTable dtItemextype4,
                             out DataTable dtZALRANEXTYPE,
                             out DataTable dtItemextype5,
                             out DataTable dtPharMatype,
                             out bool Isuse,
                             out DataTable dtCATEID1,
                             out DataTable dtMedicineGrade,
                             out DataTable dtMSort,
                             string p_strHjalririaId);

        /// <summary>
        /// 获取批次信息表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="tb"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <returns></returns>
        long m_lngGetAllBihCate(IPrincipal p_objPrincipal,
                            out DataTable tb,
                            string p_strHjalririaId);

        /// <summary>
        /// 取所有药品
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="tb"></param>
        /// <returns></returns>
        long m_lngGetAllMed(IPrincipal p_objPrincipal,
                            out DataTable tb,
                            string p_strHjalririaId);

        /// <summary>
        /// Four strings come in a row: medID, id, IDname and then p_strHjalririaId. Swapping any
        /// two still compiles, so named arguments such as medID: and IDname: guard against a silent
        /// mix-up.
        /// </summary>
        long m_lngModifyMEDICINESTDID(IPrincipal p_objPrincipal, string medID, string id, string IDname, string p_strHjalririaId);

        /// <summary>
        /// Takes only the medicine id and no status argument, unlike the stop-or-use calls
        /// elsewhere in this program, which pass an int status.
        /// </summary>
        long m_lngSetMedicineInvalid(IPrincipal p_objPrincipal,
                                    string p_strMedicineID,
                                     string p_strHjalririaId);
        /// <summary>
        /// The year travels as a string, so the call makes no numeric range check; a value such as
        /// "2x" compiles and reaches the service as it is.
        /// </summary>
        long m_lngSaveStandardYear(IPrincipal p_objPrincipal,
                        string p_strMedicineID,
                         string p_strYear,
                         string p_strHjalririaId);
        //保存药品的别名
        long m_lngSaveItemAlias(byte isAddNew, List<clsAlias_VO> objAlias_VoList, string p_strHjalririaId);
        //获取毛利率
        long m_lngGetGrossprofitrate(IPrincipal p_objPrincipal,
                                     string p_strMedicineTypeID,
                                     out double p_douGrossprofitrate,
                                     string p_strHjalririaId);


        //检查是否有库存
        long m_lngCheckIfHasStorage(IPrincipal p_objPrincipal,
                                    string p_strMedicineID,
                                    out bool p_blnHasStorage,
                                    string p_strHjalririaId);

        //检查该产品是否正在被医嘱各种类型的清单所使用
        long m_lngCheckIfHasUsed(string p_strMedicineID,
                                 out bool p_blnHasUsed,
                                 string p_strHjalririaId);
        //检查是否有相同药品
        long m_lngCheckExistSameMedicine(IPrincipal p_objPrincipal,
                                         string p_strMedicineID,
                                         string p_strAssistCode,
                                         string p_strMedicineSpec,
                                         string p_strProductor,
                                         out bool p_blnExistSameMedicine,
                                         string p_strHjalririaId);

        /// <summary>
        /// Overload with one code string and an out bool; the next member adds p_strMedicineID
        /// before p_strSameCode. C# chooses between them by argument count, so (principal, code,
        /// out found, id) binds here and (principal, medId, code, out found, id) binds below.
        /// </summary>
        long m_lngCheckExistSameCodeMedicine(IPrincipal p_objPrincipal,
                                     string p_strSameCode,
                                     out bool p_blnExistSameMedicine,
                                     string p_strHjalririaId);
        /// <summary>
        /// Gives the same kind of result as the overload above, an out bool, with p_strMedicineID
        /// added before the code. Both are plain strings, so a swapped medicine id and code compile
        /// and bind here without warning.
        /// </summary>
        long m_lngCheckExistSameCodeMedicine(IPrincipal p_objPrincipal,
                                             string p_strMedicineID,
                                             string p_strSameCode,
                                         out bool p_blnExistSameMedicine,
                                         string p_strHjalririaId);
        //获取厂家信息
        long m_lngGetManufacturer(IPrincipal p_objPrincipal,
                                 out DataTable p_dtbVendor,
                                 string p_strHjalririaId);
        //获取供应商
        long m_lngGetProvider(IPrincipal p_objPrincipal,
                                 out DataTable p_dtbProvider,
                                 string p_strHjalririaId);

        //判断大比价列表中是否存在和当前价格不同的品名
        long m_lngCheckExistDiffPrice(IPrincipal p_objPrincipal,
                                 string p_strMedicineID,
                                 double p_dblPrice,
                                 out bool p_blnDeffPrice,
                                 string p_strHjalririaId);
        //获取大比价信息
        long m_lngGetTopPriceInfo(IPrincipal p_objPrincipal,
                                 out DataTable p_dtbTopPriceInfo,
                                 string p_strHjalririaId);
        /// <summary>
        /// The parameter list matches m_lngGetMetDgList except that medType is an int[] rather than
        /// a string[]. The array's declared type, not its contents, separates the two, so pass the
        /// array type the target member declares. p_blSTOP and intHjalriria come after the out
        /// table in both.
        /// </summary>
        long m_lngGetMetSortList(IPrincipal p_objPrincipal,
                               int[] medType,
                               out DataTable dtbResult,
                               bool p_blSTOP,
                               int intHjalriria,
                               string p_strHjalririaId);

        /// <summary>
        /// Needs neither a principal nor a filter: the out table comes first, and p_strHjalririaId
        /// is the only input.
        /// </summary>
        long m_lngGetMedAGrade(out DataTable p_dtbResult, string p_strHjalririaId);

        /// <summary>
        /// Keeps the same tail as m_lngGetMetDgList, string[] medType, the out table, p_blSTOP,
        /// intHjalriria and then the id string, with p_strHISMedID inserted before medType. The int
        /// intHjalriria and the string p_strHjalririaId are separate arguments, and both must be
        /// given.
        /// </summary>
        long m_lngGetMetDgListByHISMedID(IPrincipal p_objPrincipal,
                               string p_strHISMedID,
                               string[] medType,
                               out DataTable dtbResult,
                               bool p_blSTOP,
                               int intHjalriria,
                               string p_strHjalririaId);
    }
}
