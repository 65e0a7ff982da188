/*
 * Declares the query contract that inpatient charging code calls to read beds, departments and
 * areas, patients, orders and their charge items, newborn records, charge totals and invoice
 * splits, insurance data and code dictionaries. Every member is a signature only. The caller
 * supplies the keys and reads the data from out or ref parameters, usually a DataTable, a value
 * object, an array, a list or a dictionary, separately from the long or other return value. All
 * members except m_lngGetPayType take an IPrincipal first, and most end with the hjalriria ID
 * string. The interface holds no state, so it imposes no order between calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// The attribute gives an assembly file name and a class name in this namespace as plain
    /// strings, which the compiler does not match against any class. Overloads are told apart only
    /// by argument count and types, out types included. m_lngGetStudyState with an out string
    /// yields one status code, while an out string[] selects the overload whose array also carries
    /// the study ID. m_lngGetPatientinfoByZyh with an int type argument selects the five-parameter
    /// variant. The second and third m_lngGetPatientinfo overloads and m_lngGetPatientChargeSFLB
    /// take no hjalriria ID, so none can be passed to them.
    /// </summary>
    [ComImport("Ipd.Charge.Svc.dll", "jalmeDor.Ipd.Charge.Svc.clsCommonQuery")]
    public interface Inf_clsCommonQuery
    {
        //人员角色
        long m_lngGetEmpRole(IPrincipal p_objPrincipal,
                                       string EmpID,
                                       out DataTable dt,
                                       string p_strHjalririaID);
        //付款方式
        long m_lngGetPayTypeInfo(IPrincipal p_objPrincipal,
                                       out DataTable dt,
                                       string p_strHjalririaID);
        //得到科室所属的区域信息
        long m_lngGetDeptArea(IPrincipal p_objPrincipal,
                                       out DataTable dt,
                                       int Flag,
                                       string p_strHjalririaID);
        /// <summary>
        /// Of the three m_lngGetDeptArea overloads, this is the one without Flag. An out DataTable
        /// plus an int Flag binds to the overload above, and an out DataTable with only the
        /// hjalriria ID binds here. An out Dictionary&lt;string, string&gt; binds to the overload
        /// below, which returns string pairs in a dictionary instead of table rows.
        /// </summary>
        long m_lngGetDeptArea(IPrincipal p_objPrincipal,
                                       out DataTable dt,
                                       string p_strHjalririaID);
        //获取科室所属区域信息Dictionary
        long m_lngGetDeptArea(IPrincipal p_objPrincipal,
                                       out Dictionary<string, string> m_DicDeptArea,
                                       int Flag,
                                       string p_strHjalririaID);

        /// <summary>
        /// p_strEmpID and p_strtype are adjacent string parameters, so the compiler cannot detect
        /// them being passed in the wrong order. The result table comes back through p_dtbData,
        /// separately from the long return value.
        /// </summary>
        long m_lngGetInvonoScope(IPrincipal p_objPrincipal,
                                         string p_strEmpID,
                                         string p_strtype,
                                         out DataTable p_dtbData,
                                         string p_strHjalririaID);
        //得到床位信息   
        //根据是否所有科室、所在区域、状态返回床位信息
        long m_lngGetBedinfo(IPrincipal p_objPrincipal,
                                       string AreaID,
                                       int status,
                                       out DataTable dt,
                                       string p_strHjalririaID);
        //根据是否所有科室、病人所在病房病人是否在床
        long m_lngGetBedinfoByNurseUnit(IPrincipal p_objPrincipal,
                                       string NurseUnit,
                                       int status,
                                       out DataTable dt,
                                       string p_strHjalririaID);

        //根据部门ID得到床位信息
        long m_lngGetBedinfoByDeptID(IPrincipal p_objPrincipal,
                                         string DeptID,
                                         int status,
                                         out DataTable dt,
                                         string p_strHjalririaID);

        /// <summary>
        /// 根据科室与床位号获得住院号
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="AreaID">病区ID</param>
        /// <param name="BedID">床位ID</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        string m_strGetZyhByAreaAndBedID(IPrincipal p_objPrincipal,
                                                string AreaID,
                                                string BedID,
                                                string p_strHjalririaID);

        /// <summary>
        /// 根据科室与床位号获得住院号
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="DeptID">科室ID</param>
        /// <param name="BedID">床位ID</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        string m_strGetZyhByDeptIDAndBedID(IPrincipal p_objPrincipal,
            string DeptID,
            string BedID,
            string p_strHjalririaID);

        //根据住院号得到病人信息
        long m_lngGetPatientinfoByZyh(IPrincipal p_objPrincipal,
                                                    string no,
                                                    out DataTable dt,
                                                    int type,
                                                    string p_strHjalririaID);

        /// <summary>
        /// 根据查询条件得到病人信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="no"></param>
        /// <param name="dt"></param>
        /// <param name="flag"></param>
        /// <param name="type">1 身份证，3 住院号</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetPatientinfoByNO(IPrincipal p_objPrincipal,
                                                    string no,  
                                                    out DataTable dt,
                                                    int flag,
                                                    int type,
                                                    string p_strHjalririaID);

        /// <summary>
        /// 根据住院号获取床位
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="no"></param>
        /// <param name="p_strBedNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetDedNo(IPrincipal p_objPrincipal,
                                      string no,
                                      ref string p_strBedNo,
                                      string p_strHjalririaID);

        /// <summary>
        /// This overload takes its filters as two free strings, SqlWhereZY and SqlWhereMZ, plus a
        /// Status code, the IsIncludeMZ switch and a date-condition value object. It has eight
        /// parameters, as does the name-and-sex overload that ends with p_strHjalririaID, so only
        /// the parameter types tell the two apart. A call whose third argument is an int and whose
        /// sixth is a clsCommonQueryDate_VO binds here. Strings in those two positions bind to the
        /// other overload. Because the filters are plain strings, nothing at compile time checks
        /// their content.
        /// </summary>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal,
                                        string SqlWhereZY,
                                        int Status,
                                        bool IsIncludeMZ,
                                        string SqlWhereMZ,
                                        ValueObject.clsCommonQueryDate_VO CommonQueryDate_VO,
                                        out DataTable dt,
                                        string p_strHjalririaID);

        /// <summary>
        /// get patientinfo according to these conditions
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strName">patient name</param>
        /// <param name="p_strSex">sex</param>
        /// <param name="p_intType">"住院号,身份证号,医生"</param>
        /// <param name="p_blnIsMatch">whether match</param>
        /// <param name="p_blnInCludeMZ">whether include MZ</param>
        /// <param name="p_intStatus">状态</param>
        /// <param name="p_strStartBirth"></param>
        /// <param name="p_strEndBirth"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal,
                                        string p_strName,
                                        string p_strSex,
                                        int p_intType,
                                        bool p_blnIsMatch,
                                        bool p_blnInCludeMZ,
                                        int p_intStatus,
                                        string p_strStartBirth,
                                        string p_strEndBirth,
                                        out DataTable p_dtResult);

        /// <summary>
        /// get patientinfo according to these conditions
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strName">patient name</param>
        /// <param name="p_strSex">sex</param>
        /// <param name="p_intType">"住院号,身份证号,医生"</param>
        /// <param name="p_blnIsMatch">whether match</param>
        /// <param name="p_blnInCludeMZ">whether include MZ</param>
        /// <param name="p_intStatus">状态</param>
        /// <param name="p_objCQDVO">获得病人日期查询条件</param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal,
                                        string p_strName,
                                        string p_strSex,
                                        int p_intType,
                                        bool p_blnIsMatch,
                                        bool p_blnInCludeMZ,
                                        int p_intStatus,
                                        ValueObject.clsCommonQueryDate_VO p_objCQDVO,
                                        out DataTable p_dtResult);


        /// <summary>
        /// This is the only m_lngGetPatientinfo overload that takes both the name filters and
        /// p_strHjalririaID. It has no type or status argument. The two overloads above that do take
        /// type and status have no hjalriria ID. The birth-date range comes as two strings, not as a
        /// date VO.
        /// </summary>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal,
                                        string p_strName,
                                        string p_strSex,
                                        bool p_blnIsMatch,
                                        string p_strStartBirth,
                                        string p_strEndBirth,
                                        out DataTable p_dtResult,
                                        string p_strHjalririaID);

        /// <summary>
        /// 获取所有的用法信息,初次使用第一次加载时使用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dt"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetUsageInfo(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// 根据参数返回该病人用法代码
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dt">返回数据</param>
        /// <param name="PatType">病人身份代码</param>
        /// <param name="ApplyAreaID">病区ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        long m_lngGetUsageAddItem(IPrincipal p_objPrincipal, out DataTable dt,
                                         string PatType,
                                         string ApplyAreaID,
                                         string p_strHjalririaID);

        /// <summary>
        /// 取得医嘱套项目分类
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="OperID">及时码</param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetItemGroup(IPrincipal p_objPrincipal,                
                                      string OperID,
                                      out DataTable dt,
                                      string p_strHjalririaID);

        /// <summary>
        /// 根据医嘱套分类ID得到医嘱套项目
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetItemGroupDet(IPrincipal p_objPrincipal,
                                         out DataTable dt,
                                         string PatType,
                                         string ApplyAreaID,
                                         string p_strHjalririaID);
        //根据医嘱ID查询医嘱
        long m_lngFindOrderByID(IPrincipal p_objPrincipal,
                                      string ID,
                                      out DataTable dt,
                                      string p_strHjalririaID);
        /// <summary>
        /// 根据医嘱定义ID查询医嘱
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="ID">医嘱ID</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngFindOrderByOrderdicID(IPrincipal p_objPrincipal,
                                                 string ID,
                                                 out DataTable dt,
                                                 string p_strHjalririaID);

        /// <summary>
        /// 根据医嘱ID获取医嘱收费项目
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="OrderID">医嘱ID</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetChargeItemByOrderID(IPrincipal p_objPrincipal, 
                                                  string OrderID,
                                                  string PayTypeID,
                                                  out DataTable dt,
                                                  string p_strHjalririaID);

        /// <summary>
        /// 检查医嘱是否有折扣项目
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="OrderID"></param>
        /// <param name="SysType"></param>
        /// <returns></returns>
        bool m_blnCheckOrderDiscount(IPrincipal p_objPrincipal, string OrderID, System.Collections.ArrayList InvoCatArr, int SysType, int ItemNums, string p_strHjalririaID);

        /// <summary>
        /// 获得新生儿的信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetBihPatient(IPrincipal p_objPrincipal, out DataTable dt,
                                string p_strHjalririaID);

        /// <summary>
        /// 检查是否已维护了新生儿及对应母亲
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="Zyh"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngCheckBaby(IPrincipal p_objPrincipal, string Zyh, out DataTable dt,
                            string p_strHjalririaID);

        /// <summary>
        /// 检查新生儿是否存在未缴费的项目
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRelateRegisterId">疑似是母亲的挂号ID</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngCheckBabyNoPayCharge(IPrincipal p_objPrincipal, string p_strRelateRegisterId,
            out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 已收费时获得新生儿信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_dtbBabyInfo"></param>
        /// <returns></returns>
        long m_lngGetBabyRegisterId(IPrincipal p_objPrincipal, string p_strRegisterId,
            out DataTable p_dtbBabyInfo, string p_strHjalririaID);

        /// <summary>
        /// 根据住院号得到其住院信息
        /// </summary>
        /// <param name="Zyh"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetPatientinfoByZyh(IPrincipal p_objPrincipal,
                                                string Zyh, out DataTable dt,
                                                string p_strHjalririaID);

        /// <summary>
        /// 获取医嘱费用类别
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetOrderCate(IPrincipal p_objPrincipal, out DataTable dt,
                                        string p_strHjalririaID);

        /// <summary>
        /// 获取医嘱费用类别集
        /// </summary>
        /// <param name="p_objVOArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetOrderCateVOArr(IPrincipal p_objPrincipal,
                                           out ValueObject.clsT_aid_bih_ordercate_VO[] p_objVOArr,
                                           string p_strHjalririaID);

        /// <summary>
        /// 根据病人ID获取以前的费用计算结果时用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_lstObjBihChargeVoArr">费用结果VO集</param>
        /// <returns></returns>
        long m_lngGetChargeItemByPatientID(IPrincipal p_objPrincipal,
                                           string p_strPatientID,
                                           out List<ValueObject.clsBihPatientCharge_VO> p_lstObjBihChargeVoArr,
                                           string p_strHjalririaID);

        /// <summary>
        /// 获取病人的所有费用信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_intType"></param>
        /// <param name="p_objBihPatientVO"></param>
        /// <param name="p_strRecempName"></param>
        /// <param name="p_dtbData"></param>
        /// <returns></returns>
        long m_lngGetChargeClassify(IPrincipal p_objPrincipal,
                                           string p_strRegisterID,
                                           string p_strChargeNo,
                                           int p_intType,
                                           decimal p_dmlPersent,
                                           int p_intChargeFlag,
                                           out ValueObject.clsBihPatient_VO p_objBihPatientVO,
                                           out string p_strRecempName,
                                           out DataTable p_dtbData,
                                           string p_strHjalririaID);

        /// <summary>
        /// 获取病人的所有费用信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_intType"></param>
        /// <param name="p_objBihPatientVO"></param>
        /// <param name="p_strRecempName"></param>
        /// <param name="p_lstObjBihChargeVoArr"></param>
        /// <param name="p_lststrDate"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetChargeItem(IPrincipal p_objPrincipal,
                                       string p_strRegisterID,
                                       string p_strChargeNo,
                                       int p_intType,
                                       decimal p_dmlPersent,
                                       int p_intChargeFlag,
                                       out ValueObject.clsBihPatient_VO p_objBihPatientVO,
                                       out string p_strRecempName,
                                       out List<ValueObject.clsBihPatientCharge_VO> p_lstObjBihChargeVoArr,
                                       out List<string> p_lststrDate,
                                       string p_strHjalririaID);

        /// <summary>
        /// 根据病人ID获取其总费用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_dmlTotalMny"></param>
        /// <param name="p_dmlAcctMny"></param>
        /// <returns></returns>
        long m_lngGetChargeTotalMnyByPatientID(IPrincipal p_objPrincipal,
                                                      string p_strPatientID,
                                                      out decimal p_dmlTotalMny,
                                                      out decimal p_dmlAcctMny,
                                                      string p_strHjalririaID);
        
        /// <summary>
        /// 根据病人ID获取其总费用
        /// </summary>
        /// <param name="p_objPrincipal">安全信息</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_strPchargeidArr">病人费用ID 集</param>
        /// <param name="p_dmlTotalMny"></param>
        /// <param name="p_dmlAcctMny"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetChargeTotalMnyByPatientID(IPrincipal p_objPrincipal,
                                                      string p_strPatientID,
                                                      List<string> p_strPchargeidArr,
                                                      out decimal p_dmlTotalMny,
                                                      out decimal p_dmlAcctMny,
                                                      string p_strHjalririaID);
        /// <summary>
        /// m_lngCheckIsSplit判断是否拆分发票
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_lstInvcateArr">发票类别</param>
        /// <param name="blSplitFlag">返回数据</param>
        /// <returns></returns>
        long m_lngCheckIsSplit(IPrincipal p_objPrincipal,
                                      string p_strPatientID,
                                      List<string> p_lstInvcateArr,
                                      out bool blSplitFlag,                                      
                                      string p_strHjalririaID);

        /// <summary>
        /// 获取病人的历史欠费项目信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInPatientID"></param>
        /// <param name="p_dtbData"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetHistoryItem(IPrincipal p_objPrincipal,
                                        string p_strInPatientID, out DataTable p_dtbData,
                                        string p_strHjalririaID);

        /// <summary>
        /// 根据挂号ID获取历史转入项目信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtbData"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetHistoryItemByRegId(IPrincipal p_objPrincipal,
                                               string p_strRegisterID, out DataTable p_dtbData,
                                               string p_strHjalririaID);


        //根据病区ID取得床位信息
        long m_lngGetBedNoByAreadID(IPrincipal p_objPrincipal,
                                        string p_strAreadID, out DataTable p_dtResult,
                                        string p_strHjalririaID);


        //根据病人ID获取床位信息
        long m_lngGetBedNoByInPatientID(IPrincipal p_objPrincipal,
                                               string p_strInPatientID, out DataTable p_dtResult,
                                               string p_strHjalririaID);
        //获取某病人的最新费用信息
        long m_lngGetLastPatientInfo(IPrincipal p_objPrincipal,
                                        string p_strInpatientId, out DataTable p_dtbData,
                                        string p_strHjalririaID);

        //获取特殊患者
        long m_lngGetGTChaegeInfo(IPrincipal p_objPrincipal,
                                        string p_strRegisterId,
                                        out jalmeDor.Ins.ValueObject.clsGTCharge_VO p_objChargeVO,
                                        string p_strHjalririaID);

        //挂账类型
        long m_lngGetArrearageType(IPrincipal p_objPrincipal,
                                       out DataTable p_dbtData, string p_strHjalririaID);

        //病人租床明细
        long m_lngSelectLendBedInfo(IPrincipal p_objPrincipal,
                                        string p_strDeptID,
                                        string p_strStartDate,
                                        string p_strEndDate,
                                        out List<ValueObject.clsLendBedRecord_VO> p_lstObjLendBedArr,
                                        string p_strHjalririaID);

        /// <summary>
        /// m_lngCheckIsOutCharge检查病人是否欠费
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterID">病人挂号记录ID</param>
        long m_lngCheckIsOutCharge(IPrincipal p_objPrincipal,
                                          string p_strRegisterID, string p_strHjalririaID);   

        /// <summary>
        /// 获得未收费的患者名单
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate">起始日期</param>
        /// <param name="p_strEndDate">截止日期</param>
        /// <param name="p_lstPayTypeArr">支付类型</param>
        /// <param name="p_dnyParm">dictionary 类型参数param1-param5</param>
        /// <param name="p_lstBihPatientArr">返回值类型的数组</param>
        /// <returns></returns>
        long m_lngGetNoChargePatient(IPrincipal p_objPrincipal,
                                            string p_strStartDate,
                                            string p_strEndDate,
                                            List<string> p_lstPayTypeArr,
                                            Dictionary<string, string> p_dnyParm,
                                            out List<ValueObject.clsBihPatient_VO> p_lstBihPatientArr,
                                            string p_strHjalririaID);

        //历史病人信息

        long m_lngGetHistory(IPrincipal p_objPrincipal,
                                   string p_strInpatientID,
                                   out DataTable p_dtbReulst,
                                   string p_strHjalririaID);

        /// <summary>
        /// 是否已进入预出状态
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegID"></param>
        /// <param name="p_blFlag"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngCheckPrepayInDept(IPrincipal p_objPrincipal,
                                       string p_strRegID,
                                       out bool p_blFlag,
                                       string p_strHjalririaID);

        /// <summary>
        /// 病人的医保信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_PatientYB_VO"></param>
        /// <returns></returns>
        long m_lngPatientYBInfo(IPrincipal p_objPrincipal,
                                       string p_strRegisterId,
                                       out ValueObject.clsBIHpatientYbInfo_VO p_PatientYB_VO,
                                       string p_strHjalririaID);

        //是否收费
        long m_lngCheckIsCharge(IPrincipal p_objPrincipal,
                                    string p_strRegID,
                                    List<string> p_lstPchargeIDArr,
                                    int intType,
                                    out bool p_blChargeFlag,
                                    string p_strHjalririaID);

        //根据入院时间和住院号得到医保年度和住院次数
        long m_lngGetYearZycs(IPrincipal p_objPrincipal,
                                   string p_strInhosDate,
                                   string p_strInpatientID,
                                   out decimal p_dmlTimes,
                                   string p_strHjalririaID);
       
        /// <summary>
        /// 获取病人医嘱登记信息,传入病人挂号ID得到医保扩展表数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegID"></param>
        /// <param name="p_dtbReulst"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetYBExtenInfo(IPrincipal p_objPrincipal,
                                        string p_strRegID, out DataTable p_dtbReulst,
                                        string p_strHjalririaID);

        //依据收费单据获取医保收费单据信息
        long m_lngGetYBChargeBillInfo(IPrincipal p_objPrincipal,
                                        string p_strChargeNo,
                                        out DataTable p_dtbChagreInfo, out DataTable p_dtbInvoiceInfo,
                                        out DataTable p_dtbPayment,
                                        string p_strHjalririaID);

        //根据日期得到医保病人费用
        long m_lngGetYbChargeByDate(IPrincipal p_objPrincipal,
                                        string p_strStartDate,
                                        string p_strEndDate,
                                        out DataTable p_dtbCharge,
                                        string strPayType,
                                        string strRegister,
                                        string p_strHjalririaID);

        // 获取病人科室信息
        long m_lngGetPatientOfDeptInfo(IPrincipal p_objPrincipal,
                                              string p_strRegID, out DataTable p_dtbDept,
                                              string p_strHjalririaID);

        /*
         * 根据日期得到医保病人费用
         */
        long m_lngGetYBChargeInfo_tornevel(IPrincipal p_objPrincipal,
                                       string p_strStartDate,
                                       string p_strEndDate,
                                       out DataTable p_dtbCharge,
                                       string strPayType,
                                       string strRegister,
                                       string p_strHjalririaID);

        /// <summary>
        /// 检查项目属性是否已变更(删除或修改)，并返回变更后的结果
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_gdicItemIDs">收费项目ID-属性int型</param>
        /// <param name="p_gdicItemIDResult">发生变更的项目-属性变更值</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngCheckChangeSFLB(IPrincipal p_objPrincipal,
                                         Dictionary<string, int> p_gdicItemIDs,
                                         out Dictionary<string, string> p_gdicItemIDResult,
                                         string p_strHjalririaID);

        /// <summary>
        /// This call takes no filter besides the hjalriria ID, and the whole result arrives in
        /// dtResult.
        /// </summary>
        long m_lngGetSFLB_ForZjwsy(IPrincipal p_objPrincipal,
                                          out DataTable dtResult,
                                          string p_strHjalririaID);

        /// <summary>
        /// 根据费用表查取收费类别编辑并算出批量金额以及批上的费用明细
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="m_glstPChargeID">费用ID键值对&lt;费用ID,本次基本费用标准辅助金额&gt;</param>
        /// <param name="p_gdicItemIDResult">费用ID&lt;=&gt;收费类别编码</param>
        /// <param name="p_gdicPatchAmount">收费类别编码=&gt;总数量</param>
        /// <param name="p_gdicPatchList">收费类别编码=&gt;批上的费用明细ID</param>
        /// <returns></returns>
        long m_lngGetPatientChargeSFLB(IPrincipal p_objPrincipal,
                                              List<string> m_glstPChargeID,
                                              out Dictionary<string, string> p_gdicItemIDResult,
                                              out Dictionary<string, decimal> p_gdicPatchAmount,
                                              out Dictionary<string, List<string>> p_gdicPatchList);

        /// <summary>
        /// Unlike most lookups here, the answer is a single string written to p_strPayNo rather
        /// than a table, and the only key is the pay type string. Because p_strPayNo is an out
        /// parameter, the caller's prior value is not passed in, and the variable is assigned
        /// whenever the method returns normally.
        /// </summary>
        long m_lngGetPatientPayTypeSFLBBH(IPrincipal p_objPrincipal
                                              , string p_strPayType
                                              , out string p_strPayNo
                                              , string p_strHjalririaID);


        /// <summary>
        /// Takes exactly one pay type string and returns rows in p_dtbReulst.
        /// Inf_clsYBReportQuery_HY_Serv.m_lngQueryYBSettingInfo also returns a settings DataTable,
        /// but it takes an array of pay type IDs, so several IDs can be passed there in one call.
        /// </summary>
        long m_lngGetYBSetting_hy(IPrincipal p_objPrincipal,
                                             string p_strPayType,
                                  out DataTable p_dtbReulst,
                                             string p_strHjalririaID);

        /*未划价处方信息*/
        long m_lngGetChargeDetail_cp(IPrincipal p_objPrincipal,
                                     string strRegID,
                                    out DataTable dtResult,
                                     string p_strHjalririaID);
        /*未划价处方信息*/
        long m_lngGetChargeDetail_cp2(IPrincipal p_objPrincipal,
                                      string strBgin,
                                      string strEnd,
                                      string strRegID,
                                      out DataTable dtResult,
                                      string p_strHjalririaID);

        /*-------新农合住院病历有关---------*/

        /// <summary>
        /// 获取新农合现金支付表ZALRANEXPAY，用于住院登记费用结数据上右边该病人的讯息显示
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_getZALRANEXTYPE(IPrincipal p_objPrincipal,
                               out DataTable dt,
                               string p_strHjalririaID);

        /*---------------------------------电子台账相关接口------------------------------------*/
        /// <summary>
        /// 根据登记号获取当前病人最新的医嘱数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_objResultArr"></param>
        /// <param name="p_strHjalririaID"></param>
        long GetCDRecipeDetailByRegisterId(IPrincipal p_objPrincipal,
                                           string p_strRegisterId,
                                           out ValueObject.clsT_Bih_Opr_Putmeddetail_VO[] p_objResultArr,
                                           string p_strHjalririaID);

        /// <summary>
        /// 根据登记号获取当前病人最新的医嘱数据(非描写)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_objResultArr"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long GetRecipeDetailByRegisterId(IPrincipal p_objPrincipal,
                                                       string p_strRegisterId,
                                                       out ValueObject.clsT_Bih_Opr_Putmeddetail_VO[] p_objResultArr,
                                                       string p_strHjalririaID);

        
        /// <summary>
        /// The status comes back as a string in p_strCheckStatus, keyed by the register ID.
        /// m_lngGetStudyState below is keyed by an order ID instead, so the two calls need
        /// different keys for the same patient's data.
        /// </summary>
        long m_lngGetCheckStatus(IPrincipal p_objPrincipal,
                                       string p_strRegisterID,
                                       out string p_strCheckStatus,
                                       string p_strHjalririaID);

        /// <summary>
        /// 是否进入预出院状态或者已出院
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterId">挂号ID</param>
        /// <param name="p_blnRet">返回值</param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_blnIsPreOutState(IPrincipal p_objPrincipal,
                                       string p_strRegisterId,
                                       out bool p_blnRet,
                                       string p_strHjalririaID);
        /// <summary>
        /// 从医保域获取住院费用汇总表的政府垫付统筹金额
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_decZyfmyhMoney">五险一金的金额</param>
        /// <returns></returns>
        long m_lngGetZyfmyhMoney_Obdatix(IPrincipal p_objPrincipal,
                                             string p_strRegisterId,
                                             out decimal p_decZyfmyhMoney,
                                             string p_strHjalririaID);

        /// <summary>
        /// 从医保域获取住院费用汇总表的费用确认金额
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_decWaitCofirmMny">费用确认金额</param>
        /// <returns></returns>
        long m_lngGetWaitCofirmMny_Obdatix(IPrincipal p_objPrincipal,
                                               string p_strRegisterId,
                                               out decimal p_decWaitCofirmMny,
                                               string p_strHjalririaID);
        /// <summary>
        /// 获得未确认医嘱执行序列ID
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_glsOrderexecID"></param>
        /// <param name="p_intFlag"> 1 待确认 2查询退药后的未确认 3 医嘱撤消</param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        long m_lngGetUnConfirmRepareData(IPrincipal p_objPrincipal,
                                                List<string> p_glsOrderexecID,
                                                int p_intFlag,
                                                out DataTable dtResult,
                                                string p_strHjalririaID);

        /// <summary>
        /// 获得检查方法是否执行完毕-即检查方法已出报告
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_strStudyState"></param>
        /// <returns>p_strStudyState 00 正常 01检查中，02检查后需要登记，03 检查结束，重新打开登记</returns>
        long m_lngGetStudyState(IPrincipal p_objPrincipal,
                                       string p_strOrderId,
                                       out string p_strStudyState,
                                       string p_strHjalririaID);

        /// <summary>
        /// 获得检查方法是否执行完毕
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strOrderId"></param>
        /// <param name="p_strStudyState">
        /// p_strStudyState[0] 00 正常 01检查中，02检查后需要登记，03 检查结束，重新打开登记/正在登记
        /// p_strStudyState[1] StudyID，检查登记唯一编码
        /// </param>
        /// <returns></returns>
        long m_lngGetStudyState(IPrincipal p_objPrincipal,
                               string p_strOrderId,
                               out string[] p_strStudyState,
                               string p_strHjalririaID);

        /// <summary>
        /// 取出药品ID
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strChargeItemID"></param>
        /// <returns></returns>
        long m_getMedicineInfo(IPrincipal p_objPrincipal,
                               string p_strChargeItemID,
                               out DataTable dt,
                               string p_strHjalririaID);

        /// <summary>
        /// 取出病人的基本信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="Registerid"></param>
        /// <param name="dtRecord"></param>
        /// <returns></returns>
        long m_lngGetBasicInfo(IPrincipal p_objPrincipal,
                                string Registerid,
                                out DataTable dtRecord,
                                string p_strHjalririaID);

        /// <summary>
        /// 用药频度
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strCode"></param>
        /// <param name="arrFreq"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetRecipeFreq(IPrincipal p_objPrincipal,
                                  string strCode,
                                  out ValueObject.clsAIDRecipeFreq[] arrFreq,
                                  string p_strHjalririaID);

        /// <summary>
        /// Filters by p_strFindString and returns typed clsBSEUsageType objects in an array.
        /// m_lngGetUsageInfo takes no filter and returns a DataTable, so the caller reads the two
        /// results in different ways even though both concern usages.
        /// </summary>
        long m_lngGetUsageType(IPrincipal p_objPrincipal,
                               string p_strFindString,
                               out ValueObject.clsBSEUsageType[] p_objResultArr,
                               string p_strHjalririaID);

        // 住院药房发药召回界面
        long m_lngGetItemReturnComfirming(IPrincipal p_objPrincipal,
                                              string p_strRegisterId,
                                              out DataTable p_dtbResult,
                                              string p_strHjalririaID);

        //卫材登记界面获取本科医生
        long m_lngGetIpdDoctor_HaveStation(IPrincipal p_objPrincipal,
                                              out DataTable p_dtbResult,
                                              string p_strHjalririaID);

        //根据科室ID获取科室名称
        long m_lngGetSSSDeptName(IPrincipal p_objPrincipal,
                                 string p_strDpetId,
                                 out string p_strDeptName,
                                 string p_strHjalririaID);

        /// <summary>
        /// Although the name ends in ByEmp, the only key this method takes is the string regid; it
        /// has no employee parameter. Rows come back in dt.
        /// </summary>
        long m_lngGetXLHInfoByEmp(IPrincipal p_objPrincipal,
                                  string regid,
                                  out DataTable dt,
                                  string p_strHjalririaID);

        /// <summary>
        /// 根据字典类型得到类型名称
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intDicType"></param>
        /// <param name="dt"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetDictionaryTypeID(IPrincipal p_objPrincipal,int p_intDicType,
                                      out DataTable dt,string p_strHjalririaID);

        /// <summary>
        /// 取团体个人自费信息专用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPChargeID">医嘱执行ID</param>
        /// <returns></returns>
        long m_lngGetPChargeInfo(IPrincipal p_objPrincipal,
                                   string p_strPChargeID,
                                   out DataTable dt, 
                                   string p_strHjalririaID);

        /// <summary>
        /// 取得付款方式
        /// </summary>
        /// <param name="p_intPayType">付款方式ID,payWayId代码定义：0 现金支付 1 刷卡支付  2 统筹记账 将返回一条记录  3 无此表的付款方式代码 将返回所有记录</param>
        /// <param name="dt">返回信息</param>
        /// <returns></returns>
        long m_lngGetPayType(int p_intPayType ,out System.Data.DataTable dt);
    }
}
