/*
 * Adds up how much of each drug was given, using three lists of anesthesia drug records, and turns
 * the totals into values for record-sheet fields. The constructor does all of the work, in a fixed
 * order. Single doses, continuous records and supply liquids each add into m_arlDosage, keyed by
 * drug ID. Conversion parameters are then loaded from a service, and each total is divided by the
 * factor whose abbreviation equals the drug name. Each step swallows its own exceptions, so a
 * failing step keeps whatever was added before it. m_mthGetResult then reads the converted values
 * and rounds each one up.
 */
using System;
using System.Collections;
using System.Data;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 药物剂量计算
    /// </summary>
    public class clsComputeDrugDosage
    {
        #region 类内部变量

        /// <summary>
        /// Patient weight, used by the per-kg units. The constructor replaces zero or negative
        /// values with 1, so per-kg amounts are then counted as if for 1 kg.
        /// </summary>
        decimal m_dmlWeight = 1;
        /// <summary>
        /// Holds clsDosage entries, one for each trimmed drug ID, shared by all three sources.
        /// Amounts are in mg or ml depending on which path added them.
        /// </summary>
        ArrayList m_arlDosage = new ArrayList();
        ArrayList m_arlSingleDrug;
        ArrayList m_arlLiquid;
        ArrayList m_arlContinue;
        /// <summary>
        /// Rows loaded by m_mthLoadParamInfo. If that load throws, this stays null,
        /// m_mthComputeResult then throws and is swallowed, and no converted value is set.
        /// </summary>
        clsDrugParam[] m_arrParam;

        #endregion

        #region 定义结构类型：剂量

        /// <summary>
        /// 定义剂量结构
        /// </summary>
        class clsDosage
        {
            public string m_strDrugID = ""; // 药物ID
            public string m_strDrugName = ""; // 药物名称
            /// <summary>
            /// The running total, summed by m_mthAddDosage.
            /// </summary>
            public decimal m_dmlDosage = 0; // 总剂量
            public string m_strUnit = ""; // 剂量单位
            /// <summary>
            /// Set only when a parameter row matches. Otherwise it stays 0, and m_mthGetResult
            /// skips the entry.
            /// </summary>
            public decimal m_dmlLastDosage = 0; // 折合后剂量
            public string m_strRptField = ""; // 对应记录单中的字段名
        }

        /// <summary>
        /// 记录单折算参数信息结构
        /// </summary>
        class clsDrugParam
        {
            public string m_strRptTitle = ""; // 记录单项目名称
            public string m_strRptField = ""; // 记录单字段名
            /// <summary>
            /// The divisor for the total. Rows with 0 are ignored, which avoids dividing by zero.
            /// </summary>
            public decimal m_dmlRptSpec = 0; // 折算系数
            /// <summary>
            /// Compared exactly (case and all) with the drug name, not with the drug ID.
            /// </summary>
            public string m_strSysName = ""; // 药品缩写
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 返回药物计算结果构造函数
        /// </summary>
        public clsComputeDrugDosage(decimal dmlWeight, ArrayList arlSingle, ArrayList arlLiquid, ArrayList arlContinue)
        {
            m_dmlWeight = dmlWeight;
            if (m_dmlWeight <= 0) m_dmlWeight = 1;

            m_arlSingleDrug = arlSingle;
            m_arlLiquid = arlLiquid;
            m_arlContinue = arlContinue;

            // 计算瞬间用药剂量
            try
            {
                // The three accumulation steps must run before m_mthComputeResult, which reads
                // m_arlDosage and m_arrParam.
                m_mthComputeSingle();
            }
            catch (Exception) { }

            // 计算持续用药剂量
            try
            {
                m_mthComputeContinue();
            }
            catch (Exception) { }

            // 计算液体用药剂量
            try
            {
                m_mthComputeLiquid();
            }
            catch (Exception) { }

            // 加载折算参数数据
            try
            {
                m_arrParam = m_mthLoadParamInfo();
            }
            catch (Exception) { }

            try
            {
                m_mthComputeResult();
            }
            catch (Exception) { }
        }

        #endregion

        #region 类内部基本方法

        /// <summary>
        /// 计算瞬间用药的剂量
        /// </summary>
        private void m_mthComputeSingle()
        {
            // A null list adds nothing, and entries of other types are skipped.
            if (m_arlSingleDrug == null) return;

            for (int i = 0; i < m_arlSingleDrug.Count; i++)
            {
                clsAnaSingleDrugInfo objInfo = m_arlSingleDrug[i] as clsAnaSingleDrugInfo;
                if (objInfo == null) continue;

                // 判断是否需要创建内存数据
                if (objInfo.m_objTag == null)
                {
                    // The parsed XML is cached on the caller's record through m_objTag, so later
                    // passes over the same record reuse it.
                    objInfo.m_objTag = new clsAnaDrugsItemXML(objInfo.strDescXML);
                }

                clsAnaDrugsItemXML objData = objInfo.m_objTag as clsAnaDrugsItemXML;
                if (objData == null) continue;

                // Flag "0" turns the dose into mg with m_dmlGetDosage. Flag "1" splits a mixture
                // into its parts. Other flags add nothing.
                if (objData.strFlag.Trim() == "0") // 单味药
                {
                    decimal dml = m_dmlGetDosage(objData.dmlDosage, objData.strDosageUnitName);

                    m_mthAddDosage(objData.strItemID, objData.strItemName, dml, "mg");
                }
                else if (objData.strFlag.Trim() == "1") // 混合溶液
                {
                    for (int j = 0; j < objData.m_intGetDrugCount(); j++)
                    {
                        decimal dmlChroma = objData.m_dmlGetChroma(j);

                        // Each part's amount is the mixture volume × concentration / 100. For
                        // example, 10 ml at 2 gives 0.2 ml.
                        decimal dmlTemp = objData.dmlDosage * dmlChroma / 100;
                        m_mthAddDosage(objData.m_strGetDrugID(j), objData.m_strGetDrugName(j), m_dmlGetDosage(dmlTemp, "ml"), "ml");
                    }
                }
            }
        }

        /// <summary>
        /// 计算持续用药的剂量
        /// </summary>
        private void m_mthComputeContinue()
        {
            if (m_arlContinue == null) return;

            for (int i = 0; i < m_arlContinue.Count; i++)
            {
                // Each element is its own list of continuous records. A record counts only once
                // the record after it is reached, through objFront. The last record in a list
                // therefore adds nothing.
                ArrayList arl = m_arlContinue[i] as ArrayList;
                if (arl == null) continue;

                clsAnaDrugsItemXML objFront = null;

                for (int j = 0; j < arl.Count; j++)
                {
                    clsAnaContinueDrugInfo objInfo = arl[j] as clsAnaContinueDrugInfo;
                    if (objInfo == null) continue;

                    // 判断是否需要创建内存数据
                    if (objInfo.m_objTag == null)
                    {
                        objInfo.m_objTag = new clsAnaDrugsItemXML(objInfo.strDescXML);
                    }

                    clsAnaDrugsItemXML objData = objInfo.m_objTag as clsAnaDrugsItemXML;
                    if (objData == null) continue;

                    // 开始计算药物剂量
                    if (objFront != null)
                    {
                        // Flag "2" adds each part of the mixture once, with no time factor. Flag
                        // "3" adds nothing. Flag "4" multiplies a rate by the time until the next
                        // record.
                        if (objFront.strFlag.Trim() == "2") // 混合溶液
                        {
                            for (int k = 0; k < objFront.m_intGetDrugCount(); k++)
                            {
                                decimal dmlChroma = objFront.m_dmlGetChroma(k);

                                decimal dmlTemp = objFront.dmlDosage * dmlChroma / 100;
                                m_mthAddDosage(objFront.m_strGetDrugID(k), objFront.m_strGetDrugName(k), m_dmlGetDosage(dmlTemp, "ml"), "ml");
                            }
                        }
                        else if (objFront.strFlag.Trim() == "3") // 停止用药
                        {
                            
                        }
                        else if (objFront.strFlag.Trim() == "4") // 剂量药物
                        {
                            // If a timestamp cannot be parsed, the whole method throws, and the
                            // constructor swallows the exception. A negative span passes the limit
                            // check and is made positive later.
                            TimeSpan time = Convert.ToDateTime(objData.strDateTime) - Convert.ToDateTime(objFront.strDateTime);
                            // This continue also skips the objFront assignment. The older record
                            // stays as objFront, and later records are measured from it.
                            if (time.TotalMinutes > 4000)
                            {
                                // 间隔超过4000分钟的数据不处理了
                                continue;
                            }

                            decimal dml = objFront.dmlDosage;

                            // For example, 5 mg/kg/h, a weight of 60 and 30 minutes give 5 × 60 ×
                            // 30 / 60 = 150 mg.
                            m_mthAddDosage(objFront.strItemID, objFront.strItemName, m_dmlGetDosage(dml, objFront.strDosageUnitName, (decimal)time.TotalMinutes), "mg");
                        }
                    }

                    objFront = objData;
                }
            }
        }

        /// <summary>
        /// 计算液体用药的剂量
        /// </summary>
        private void m_mthComputeLiquid()
        {
            if (m_arlLiquid == null) return;

            for (int i = 0; i < m_arlLiquid.Count; i++)
            {
                clsAnaSupplyLiquidInfo objInfo = m_arlLiquid[i] as clsAnaSupplyLiquidInfo;
                if (objInfo == null) continue;

                // 判断是否需要创建内存数据
                if (objInfo.m_objTag == null)
                {
                    objInfo.m_objTag = new clsAnaDrugsItemXML(objInfo.strDescXML);
                }

                clsAnaDrugsItemXML objData = objInfo.m_objTag as clsAnaDrugsItemXML;
                if (objData == null) continue;

                // Only flag "5" counts. The volume is added unchanged in ml.
                if (objData.strFlag.Trim() == "5") // 溶液药物
                {
                    decimal dmlTemp = objData.dmlDosage;

                    m_mthAddDosage(objData.strItemID, objData.strItemName, m_dmlGetDosage(dmlTemp, "ml"), "ml");
                }
            }
        }

        /// <summary>
        /// 获取药物对应的总量
        /// </summary>
        /// <param name="dmlDosage">剂量</param>
        /// <param name="strUnitName">剂量单位</param>
        /// <returns>药物对应的总量</returns>
        private decimal m_dmlGetDosage(decimal dmlDosage, string strUnitName)
        {
            // Converts to mg. "ml" and unknown units pass through unchanged. For example, 0.5 g
            // gives 500, 200 ug gives 0.2, and 2 mg/kg at weight 60 gives 120. A null unit throws
            // at Trim.
            strUnitName = strUnitName.Trim().ToLower();
            switch (strUnitName)
            {
                case "g":
                    return dmlDosage * 1000;
                case "mg":
                    return dmlDosage;
                case "ug":
                    return dmlDosage / 1000;
                case "mg/kg":
                    return dmlDosage * m_dmlWeight;
                case "ug/kg":
                    return (dmlDosage * m_dmlWeight) / 1000;
                case "ml":
                    return dmlDosage;
                default:
                    return dmlDosage;
            }
        }

        /// <summary>
        /// 计算持续用药某段时间的药物剂量
        /// </summary>
        /// <param name="dmlDosage">剂量</param>
        /// <param name="strUnitName">剂量单位</param>
        /// <param name="dmlMinute">时间（分钟）</param>
        /// <returns>药物对应的剂量</returns>
        private decimal m_dmlGetDosage(decimal dmlDosage, string strUnitName, decimal dmlMinute)
        {
            // The sign is dropped, so records in reverse time order still add a positive amount.
            if (dmlMinute < 0) dmlMinute = -dmlMinute;

            // Per-kg units multiply by the weight, per-hour units divide minutes by 60, and ug is
            // divided by 1000. For example, 2 ug/kg/min at 70 kg for 10 min gives 1.4 mg. "ml/h"
            // stays in ml. "ug/ml", "%" and unknown units give 0.
            strUnitName = strUnitName.Trim().ToLower();
            switch (strUnitName)
            {
                case "mg/kg/h":
                    return (dmlDosage * m_dmlWeight) * dmlMinute / 60;
                case "mg/kg/min":
                    return (dmlDosage * m_dmlWeight) * dmlMinute;
                case "ug/kg/h":
                    return ((dmlDosage / 1000) * m_dmlWeight) * dmlMinute / 60;
                case "ug/kg/min":
                    return ((dmlDosage / 1000) * m_dmlWeight) * dmlMinute;
                case "ug/ml": // 暂时无法计算
                    return 0;
                case "%": // 暂时无法计算
                    return 0;
                case "ml/h":
                    return dmlDosage * dmlMinute / 60;
                case "mg/h":
                    return dmlDosage * dmlMinute / 60;
                case "ug/h":
                    return (dmlDosage / 1000) * dmlMinute / 60;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 增加剂量
        /// </summary>
        private void m_mthAddDosage(string strDrugID, string strDrugName, decimal dmlDosage, string strUnit)
        {
            // Entries merge by trimmed ID. Name and unit come from the first entry, and later
            // amounts are added whatever their unit.
            for (int i = 0; i < m_arlDosage.Count; i++)
            {
                if (((clsDosage)m_arlDosage[i]).m_strDrugID == strDrugID.Trim())
                {
                    ((clsDosage)m_arlDosage[i]).m_dmlDosage += dmlDosage;
                    return;
                }
            }

            clsDosage objInfo = new clsDosage();
            objInfo.m_strDrugID = strDrugID.Trim();
            objInfo.m_strDrugName = strDrugName.Trim();
            objInfo.m_dmlDosage = dmlDosage;
            objInfo.m_strUnit = strUnit;

            m_arlDosage.Add(objInfo);
        }

        /// <summary>
        /// 加载记录单折算参数数据
        /// </summary>
        private clsDrugParam[] m_mthLoadParamInfo()
        {
            ArrayList arlResult = new ArrayList();

            // The query is filtered by the global value held in m_strHJALRIRIAID_CHR. A result
            // greater than 0 means success, and anything else leaves the list empty.
            Inf_clsAnaesthesiaRecordSvc objBbl = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaRecordSvc>();

            DataTable dtb = new DataTable();

            long lngRes = objBbl.m_lngQueryRptParm(out dtb, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (lngRes > 0 && dtb != null)
            {
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    clsDrugParam objParam = new clsDrugParam();
                    objParam.m_strRptTitle = dtb.Rows[i]["RptTitle"].ToString().Trim();
                    objParam.m_strRptField = dtb.Rows[i]["RptField"].ToString().Trim();
                    // A null RptSpec makes Convert.ToDecimal throw, and the whole load fails.
                    objParam.m_dmlRptSpec = Convert.ToDecimal(dtb.Rows[i]["RptSpec"]);
                    objParam.m_strSysName = dtb.Rows[i]["SysName"].ToString().Trim();

                    arlResult.Add(objParam);
                }
            }

            // Returns an empty array, not null, when the query gives nothing.
            return arlResult.ToArray(typeof(clsDrugParam)) as clsDrugParam[];
        }

        /// <summary>
        /// 计算折合后的剂量
        /// </summary>
        private void m_mthComputeResult()
        {
            for (int i = 0; i < m_arlDosage.Count; i++)
            {
                clsDosage objInfo = m_arlDosage[i] as clsDosage;
                if (objInfo == null) continue;

                for (int j = 0; j < m_arrParam.Length; j++)
                {
                    // The loop does not break, so when several rows share the name, the last one
                    // wins. For example, a total of 150 with spec 50 gives 3.
                    if (objInfo.m_strDrugName == m_arrParam[j].m_strSysName && m_arrParam[j].m_dmlRptSpec != 0)
                    {
                        objInfo.m_dmlLastDosage = objInfo.m_dmlDosage / m_arrParam[j].m_dmlRptSpec;
                        objInfo.m_strRptField = m_arrParam[j].m_strRptField;
                    }
                }
            }
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// 返回药物计算结果
        /// </summary>
        /// <param name="arrField">返回字段名</param>
        /// <param name="arrValue">返回字段值</param>
        public void m_mthGetResult(out string[] arrField, out string[] arrValue)
        {
            ArrayList arlField = new ArrayList();
            ArrayList arlValue = new ArrayList();

            try
            {
                for (int i = 0; i < m_arlDosage.Count; i++)
                {
                    clsDosage objInfo = m_arlDosage[i] as clsDosage;
                    if (objInfo == null) continue;
                    // Drugs with no matching parameter, or with a zero total, are left out. The
                    // two output arrays stay aligned by index.
                    if (objInfo.m_dmlLastDosage <= 0) continue;

                    // Rounds up to a whole number: 2.1 becomes 3, and 3 stays 3.
                    decimal dmlTemp = decimal.Truncate(objInfo.m_dmlLastDosage);
                    
                    if (objInfo.m_dmlLastDosage > dmlTemp) // 有小数要进一
                    {
                        dmlTemp++;
                    }

                    arlField.Add(objInfo.m_strRptField);
                    arlValue.Add(dmlTemp.ToString("0"));
                }
            }
            catch (Exception) { }

            arrField = arlField.ToArray(typeof(string)) as string[];
            arrValue = arlValue.ToArray(typeof(string)) as string[];
        }

        #endregion
    }
}
