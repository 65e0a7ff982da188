using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// 医嘱数组转为长期/临时医嘱单打印工具读取的数据表
    /// (列与 Ipd.Base.Gui PhysicianOrder_Long 的医嘱查询一致)
    /// </summary>
    public class PhysicianOrder_Conversion
    {
        /// <summary>
        /// 把医嘱数组转为datatable
        /// </summary>
        /// <param name="p_intExecuteType">执行类别: 1 长期, 2 临时</param>
        /// <param name="p_arrOrder">医嘱数组(可为null)</param>
        /// <param name="p_dtbResult">返回的数据表(无医嘱时为空表)</param>
        public long GetTheDataTableByOrderList(int p_intExecuteType, clsBIHOrder[] p_arrOrder, out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            string[] strColumns = { "startdoctor", "startnurse", "assessorpost", "assessorposttime", "assessorstop", "assessorstoptime",
                "recipeno", "ordername", "dosage", "dosageunit", "dosetypename", "execfreqname", "entrust", "enddoctor", "endnurse",
                "recipeno_int", "CONFIRMER_VCHR", "CONFIRM_DAT", "EXECUTOR_CHR", "mednormalname_vchr", "status_int",
                "QTYVIEWTYPE_INT" };
            foreach (string strColumn in strColumns)
            {
                p_dtbResult.Columns.Add(strColumn, typeof(string));
            }
            p_dtbResult.Columns.Add("starttime", typeof(DateTime));
            p_dtbResult.Columns.Add("endtime", typeof(DateTime));
            p_dtbResult.Columns.Add("startdate", typeof(DateTime));
            p_dtbResult.Columns.Add("EXECUTEDATE_DAT", typeof(DateTime));

            if (p_arrOrder == null || p_arrOrder.Length == 0)
            {
                return 0;
            }

            //医嘱分类的显示方式
            Dictionary<string, jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO> dicCate = new Dictionary<string, jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO>();
            try
            {
                jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] objCateArr;
                new clsDomainSystemSetting().m_lngGetAidOrderCate(out objCateArr);
                if (objCateArr != null)
                {
                    foreach (jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO objCate in objCateArr)
                    {
                        if (objCate != null && objCate.m_strORDERCATEID_CHR != null)
                        {
                            dicCate[objCate.m_strORDERCATEID_CHR] = objCate;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
            }

            //执行类别相同, 状态为 1,2,3,5,6 的医嘱; 按 处方号, 父医嘱(降序), 开始时间 排序
            List<clsBIHOrder> lstOrder = new List<clsBIHOrder>();
            foreach (clsBIHOrder objOrder in p_arrOrder)
            {
                if (objOrder != null && objOrder.m_intExecuteType == p_intExecuteType
                    && (objOrder.m_intStatus == 1 || objOrder.m_intStatus == 2 || objOrder.m_intStatus == 3 || objOrder.m_intStatus == 5 || objOrder.m_intStatus == 6))
                {
                    lstOrder.Add(objOrder);
                }
            }
            lstOrder.Sort(delegate (clsBIHOrder x, clsBIHOrder y)
            {
                int intRes = x.m_intRecipenNo.CompareTo(y.m_intRecipenNo);
                if (intRes == 0)
                {
                    intRes = string.CompareOrdinal(y.m_strParentID ?? "", x.m_strParentID ?? "");
                }
                if (intRes == 0)
                {
                    intRes = x.m_dtStartDate.CompareTo(y.m_dtStartDate);
                }
                return intRes;
            });

            foreach (clsBIHOrder objOrder in lstOrder)
            {
                DataRow dr = p_dtbResult.NewRow();
                dr["startdoctor"] = objOrder.m_strCreator;
                dr["startnurse"] = objOrder.m_strASSESSORFOREXEC_CHR;
                dr["assessorpost"] = objOrder.m_strASSESSORFOREXEC_CHR;
                dr["assessorposttime"] = objOrder.m_strASSESSORFOREXEC_DAT;
                dr["assessorstop"] = objOrder.m_strASSESSORFORSTOP_CHR;
                if (!string.IsNullOrEmpty(objOrder.m_strASSESSORFORSTOP_DAT))
                {
                    dr["assessorstoptime"] = objOrder.m_strASSESSORFORSTOP_DAT;
                }
                dr["recipeno"] = objOrder.m_intRecipenNo2.ToString();
                dr["ordername"] = objOrder.m_strName;
                dr["dosage"] = objOrder.m_dmlDosage == 0 ? "" : objOrder.m_dmlDosage.ToString("0.####");
                dr["dosageunit"] = objOrder.m_dmlDosage == 0 ? "" : objOrder.m_strDosageUnit;
                dr["dosetypename"] = objOrder.m_strDosetypeName;
                dr["execfreqname"] = objOrder.m_strExecFreqName;
                dr["entrust"] = objOrder.m_strEntrust;
                dr["starttime"] = objOrder.m_dtStartDate;
                dr["endtime"] = objOrder.m_dtFinishDate;
                dr["startdate"] = objOrder.m_dtStartDate;
                dr["enddoctor"] = objOrder.m_strStoper;
                dr["endnurse"] = objOrder.m_strASSESSORFORSTOP_CHR;
                dr["recipeno_int"] = objOrder.m_intRecipenNo.ToString();
                //医嘱对象没有核对人/核对时间: 核对人为空, 核对时间为空值
                dr["CONFIRMER_VCHR"] = "";
                dr["EXECUTOR_CHR"] = objOrder.m_strExecutor;
                dr["EXECUTEDATE_DAT"] = objOrder.m_dtExecutedate;
                dr["mednormalname_vchr"] = objOrder.m_mednormalname_vchr;
                dr["status_int"] = objOrder.m_intStatus.ToString();
                jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO objOrderCate;
                if (objOrder.m_strOrderDicCateID != null && dicCate.TryGetValue(objOrder.m_strOrderDicCateID, out objOrderCate))
                {
                    dr["QTYVIEWTYPE_INT"] = objOrderCate.m_intQTYVIEWTYPE_INT.ToString();
                }
                p_dtbResult.Rows.Add(dr);
            }
            return 1;
        }
    }
}
