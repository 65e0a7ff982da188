/*
 * Finds inpatients billed under the payment types listed in system parameter "0038" who have no
 * charge record in the hospital, matches each one to a settlement record in an external GZYB
 * database, shows the matches in the viewer's grid and saves them through the domain object.
 * Set_GUI_Apperance must run first, because m_mthQuery writes to the viewer's grid and m_mthSave
 * reads the viewer's login. m_mthInit must run before m_mthQuery, since the query uses the
 * payment-type list and the code-to-connection map that it fills. m_mthQuery leaves its filtered
 * patient list in m_lstBihPatientArr, and m_mthSave saves exactly that list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.Base;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
using System.Data;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GZYB
{
    class clsCtl_NoChargeOfGZYB : clsController_Base
    {
        /// <summary>
        /// Assigned only in Set_GUI_Apperance, so it stays null until that override runs.
        /// </summary>
        private frmNoChargeOfGZYB m_objViewer;

        private clsDcl_InsGZYB m_objDomain;

        /// <summary>
        /// Payment-type codes read from system parameter "0038", split on ';' by m_mthInit and
        /// passed to the domain query to pick patients.
        /// </summary>
        internal List<string> lstPaytypeGZYB = new List<string>();
        /// <summary>
        /// Maps a patient's m_strAloneEntityCode to the connection string of the database holding
        /// its settlements. Codes "001", "004", "005" and "006" share one server; "002" and "003"
        /// each have their own.
        /// </summary>
        internal Dictionary<string, string> m_dnyParm = new Dictionary<string, string>();

        /// <summary>
        /// Patients from the last query that matched a settlement. m_mthSave reads this list and
        /// sets it to null after a successful save.
        /// </summary>
        internal List<clsBihPatient_VO> m_lstBihPatientArr;

        public clsCtl_NoChargeOfGZYB()
        {
            this.m_objDomain = new clsDcl_InsGZYB();

        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmNoChargeOfGZYB)frmMDI_Child_Base_in;
        }

        #region 初始化

        /// <summary>
        /// Uses Dictionary.Add, so a second call on the same instance throws on the duplicate keys
        /// "001" to "006".
        /// </summary>
        public void m_mthInit()
        {
            lstPaytypeGZYB = clsInsPublic.s_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');

            string strHjalririaID = clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-HjalririaNO"].ToString();
            
            // Builds the connection string from server, database, login and password entries in
            // htYBConfig.
            string p_strDSN = "server=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-ServerName"].ToString() + ";database=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-DataBase"].ToString() + ";uid=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-LogID"].ToString() + ";pwd=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-LogPassWord"].ToString();
            m_dnyParm.Add("001", p_strDSN);
            m_dnyParm.Add("004", p_strDSN);
            m_dnyParm.Add("005", p_strDSN);
            m_dnyParm.Add("006", p_strDSN);

            string GscHjalririaName = clsInsGZYBPublic.htYBConfig["XXGGUANGZHOU.GY3-XXGHjalririaNO"].ToString();
            string gscstrDSN = "server=" + clsInsGZYBPublic.htYBConfig["XXGGUANGZHOU.GY3-XXGServerName"].ToString() + ";database=" + clsInsGZYBPublic.htYBConfig["XXGGUANGZHOU.GY3-XXGDataBase"].ToString() + ";uid=" + clsInsGZYBPublic.htYBConfig["XXGGUANGZHOU.GY3-XXGLogID"].ToString() + ";pwd=" + clsInsGZYBPublic.htYBConfig["XXGGUANGZHOU.GY3-XXGLogPassWord"].ToString();
            m_dnyParm.Add("002", gscstrDSN);

            string ZLHjalririaName = clsInsGZYBPublic.htYBConfig["ZLGUANGZHOU.GY3-ZLHjalririaNO"].ToString();
            string zlstrDSN = "server=" + clsInsGZYBPublic.htYBConfig["ZLGUANGZHOU.GY3-ZLServerName"].ToString() + ";database=" + clsInsGZYBPublic.htYBConfig["ZLGUANGZHOU.GY3-ZLDataBase"].ToString() + ";uid=" + clsInsGZYBPublic.htYBConfig["ZLGUANGZHOU.GY3-ZLLogID"].ToString() + ";pwd=" + clsInsGZYBPublic.htYBConfig["ZLGUANGZHOU.GY3-ZLLogPassWord"].ToString();
            m_dnyParm.Add("003", zlstrDSN);


        }

        #endregion

        #region 查询

        /// <summary>
        /// Rows from the domain query are kept only if their entity code has a connection string
        /// and m_lngGetChargeData returns nonzero for that database. The rows that remain are bound
        /// to m_dgvPatientInfo. If every row is filtered out, an empty grid is bound and no message
        /// is shown.
        /// </summary>
        public void m_mthQuery(string p_strStartDate, string p_strEndDate)
        {
            List<clsBihPatient_VO> lstBihPatientArr = null;
            clsBihPatient_VO objBihPatientVo = new clsBihPatient_VO();
            long lngRes = this.m_objDomain.m_lngGetNoChargePatient(p_strStartDate, p_strEndDate, lstPaytypeGZYB, m_dnyParm, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstBihPatientArr);
            // The message in the else branch shows only when the domain call returns no rows or a
            // result that is not positive.
            if (lngRes > 0 && lstBihPatientArr.Count > 0)
            {
                //填充医保结算信息
                string p_strDSN = "";
                clsYBCharge_VO p_objYBChargeVo = null;
                long lngRes2 = 0;
                // Rejected patients are collected here and removed after the loop, because
                // removing items from a list while foreach is enumerating it throws
                // InvalidOperationException.
                List<clsBihPatient_VO> p_NoChargePatient = new List<clsBihPatient_VO>();
                foreach (clsBihPatient_VO objTemp in lstBihPatientArr)
                {
                    if (m_dnyParm.TryGetValue(objTemp.m_strAloneEntityCode, out p_strDSN))
                    {
                        lngRes2 = m_lngGetChargeData(p_strDSN, objTemp, out p_objYBChargeVo);
                        if (lngRes2 == 0)
                        {
                            p_NoChargePatient.Add(objTemp);
                            continue;
                        }
                        else
                        {
                            // Each patient kept in the list has a non-null m_objYBChargeVO, which
                            // the row-building loop below reads without a null check.
                            objTemp.m_objYBChargeVO = p_objYBChargeVo;
                        }
                    }
                    else
                    {
                        p_NoChargePatient.Add(objTemp);
                        continue;
                    }
                }
                foreach (clsBihPatient_VO objTemp in p_NoChargePatient)
                {
                    lstBihPatientArr.Remove(objTemp);
                }
                // Saved before the DataTable is built, so m_mthSave works on the same filtered
                // list that the grid shows.
                this.m_lstBihPatientArr = lstBihPatientArr;

                DataTable dt = new DataTable();
                // Column order must match the order of values passed to LoadDataRow below, because
                // the values are placed by position.
                dt.Columns.Add("select");
                dt.Columns.Add("patientname");
                dt.Columns.Add("registerid");
                dt.Columns.Add("patientid");
                dt.Columns.Add("sex");
                dt.Columns.Add("age");
                dt.Columns.Add("deptname");
                dt.Columns.Add("chargedate");
                dt.Columns.Add("totalmny");
                dt.Columns.Add("acctsum_mny");
                dt.Columns.Add("accountpay_mny");
                dt.Columns.Add("partitempay_mny");
                dt.Columns.Add("startpay_mny");
                dt.Columns.Add("oneselftpay_mny");
                dt.Columns.Add("oneselftburden_mny");
                dt.Columns.Add("overplan_mny");
                dt.Columns.Add("partake_mny");
                dt.Columns.Add("oneselftexpenses");
                // BeginLoadData turns off notifications and constraint checks during the bulk
                // load, and EndLoadData turns them back on.
                dt.BeginLoadData();
                clsBihPatient_VO p_VO = new clsBihPatient_VO();
                int count1 = lstBihPatientArr.Count;
                for (int counter1 = 0; counter1 < count1; counter1++)
                {
                    p_VO = lstBihPatientArr[counter1];
                    // The "select" column starts at "F" for each row, and the oneselftpay_mny
                    // column is always filled with an empty string. Passing true to LoadDataRow
                    // accepts the changes, so the rows load in the Unchanged state.
                    dt.LoadDataRow(new string[] { 
                                "F",
                                p_VO.Name,
                                p_VO.RegisterID,
                                p_VO.Zyh,
                                p_VO.Sex,
                                clsCalculateAge.m_strCalAge(p_VO.Age, Convert.ToDateTime(p_VO.InHjalririaDate), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria),
                                p_VO.m_strCurrentDeptName,
                                p_VO.m_objYBChargeVO.JSRQ,
                                p_VO.m_objYBChargeVO.ZYZJE,
                                p_VO.m_objYBChargeVO.SBZFJE,
                                p_VO.m_objYBChargeVO.ZHZFJE,
                                p_VO.m_objYBChargeVO.BFXMZFJE,
                                p_VO.m_objYBChargeVO.QFJE,
                                "",
                                p_VO.m_objYBChargeVO.GRZFJE3,
                                p_VO.m_objYBChargeVO.CXZFJE,
                                p_VO.m_objYBChargeVO.YYFDJE,
                                p_VO.m_objYBChargeVO.GRZFJE1
                    }, true);
                }
                dt.EndLoadData();
                System.Data.DataView objDataView = new System.Data.DataView(dt);
                this.m_objViewer.m_dgvPatientInfo.DataSource = objDataView;
            }
            else
            {
                MessageBox.Show("没有医保病人结算信息！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Returns 1 and a filled object only when the newest settlement for the patient's ID card
        /// has the same admission date as the hospital record. Any other outcome returns 0: no
        /// rows, different dates, or an exception such as a failed connection or an unparseable
        /// date. When the dates differ, the out object is left non-null but empty, and m_mthQuery
        /// ignores it because the result is 0.
        /// </summary>
        public long m_lngGetChargeData(string p_strDSN, clsBihPatient_VO p_BihPatientVo, out clsYBCharge_VO p_objYBChargeVo)
        {
            long lngRes = 0;
            p_objYBChargeVo = null;
            try
            {
                // Each single quote in the ID card value is doubled so it stays inside the SQL
                // string literal. A null ID card becomes an empty string.
                string sqlQuery = "select  a.jydjh,\r\n" +
                                            "       a.ryrq,\r\n" +
                                            "       b.fypc,\r\n" +
                                            "       b.jsrq,\r\n" +
                                            "       b.zyzje,\r\n" +
                                            "       b.sbzfje,\r\n" +
                                            "       b.zhzfje,\r\n" +
                                            "       b.bfxmzfje,\r\n" +
                                            "       b.qfje,\r\n" +
                                            "       b.grzfje1,\r\n" +
                                            "       b.grzfje2,\r\n" +
                                            "       b.grzfje3,\r\n" +
                                            "       b.cxzfje,\r\n" +
                                            "       b.yyfdje\r\n" +
                                            "  from his_zydj a, his_fyjs b\r\n" +
                                            " where a.jydjh = b.jydjh\r\n" +
                                            "   and a.gmsfhm = '" + (p_BihPatientVo.IdCard ?? "").Replace("'", "''") + "'\r\n" +
                                            " order by a.bz1 desc, b.fypc desc";

                // Each call opens its own clsInsOperDB, pointed at the connection string chosen by
                // the patient's entity code.
                clsInsOperDB objOperDB = new clsInsOperDB();
                objOperDB.DSN = p_strDSN;
                DataTable dtResult = new DataTable();
                objOperDB.GetDatatable(sqlQuery, ref dtResult);

                if (dtResult != null)
                {
                    int count = dtResult.Rows.Count;
                    if (count > 0)
                    {
                        // Only the first row is used. Because rows are sorted by bz1 and then
                        // fypc, both descending, rows with fypc values 3, 2 and 1 under the same
                        // bz1 give the fypc 3 row.
                        DataRow drTemp = dtResult.Rows[0];
                        p_objYBChargeVo = new clsYBCharge_VO();
                        DateTime bahRyDate = Convert.ToDateTime(p_BihPatientVo.InHjalririaDate);
                        DateTime ybRyDate = Convert.ToDateTime(drTemp["ryrq"].ToString());
                        // Compared as full DateTime values, so the same day with different times
                        // does not match and the patient is dropped.
                        if (bahRyDate == ybRyDate)
                        {
                            p_objYBChargeVo.JYDJH = drTemp["jydjh"].ToString();
                            p_objYBChargeVo.FYPC = drTemp["fypc"].ToString();
                            p_objYBChargeVo.JSRQ = drTemp["jsrq"].ToString();
                            p_objYBChargeVo.ZYZJE = drTemp["zyzje"].ToString();
                            p_objYBChargeVo.SBZFJE = drTemp["sbzfje"].ToString();
                            p_objYBChargeVo.ZHZFJE = drTemp["zhzfje"].ToString();
                            p_objYBChargeVo.BFXMZFJE = drTemp["bfxmzfje"].ToString();
                            p_objYBChargeVo.QFJE = drTemp["qfje"].ToString();
                            p_objYBChargeVo.GRZFJE1 = drTemp["grzfje1"].ToString();
                            p_objYBChargeVo.GRZFJE2 = drTemp["grzfje2"].ToString();
                            p_objYBChargeVo.GRZFJE3 = drTemp["grzfje3"].ToString();
                            p_objYBChargeVo.CXZFJE = drTemp["cxzfje"].ToString();
                            p_objYBChargeVo.YYFDJE = drTemp["yyfdje"].ToString();
                            lngRes = 1;
                        }
                    }
                }
                else
                {
                    lngRes = 0;
                }
                return lngRes;

            }
            catch (Exception)
            {
                lngRes = 0;
            }
            return lngRes;
        }

        #endregion

        #region 保存

        /// <summary>
        /// Does nothing when no query has run yet or a successful save has already cleared the
        /// list. An empty list only shows a message. The user has to confirm before the domain save
        /// is called.
        /// </summary>
        public void m_mthSave()
        {
            if (this.m_lstBihPatientArr != null)
            {
                if (this.m_lstBihPatientArr.Count == 0)
                {
                    MessageBox.Show("没有可保存数据!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (MessageBox.Show("是否确认保存", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                {
                    return;
                }
                long lngRes = 0;
                // Saves the whole filtered list under the logged-in employee's ID and the hospital
                // ID.
                lngRes = this.m_objDomain.m_lngSaveYbCharge(this.m_objViewer.LoginInfo.m_strEmpID, this.m_lstBihPatientArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // After a successful save the list is set to null, so saving again does nothing
                // until a new query runs, even though the grid still shows the rows. After a
                // failed save the list is kept so the user can try again.
                if (lngRes > 0)
                {
                    //将保存成功的数据移除
                    this.m_lstBihPatientArr = null;

                    MessageBox.Show("保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    MessageBox.Show("保存失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #endregion
    }
}
