/*
 * Sets up a pre-registration screen for an apply record. When the view is attached, it subscribes
 * to the view's events and loads doctors, departments, modality check types, examination locations
 * and DICOM equipment through service proxies, pushing each into the view. Locations are cached in
 * m_dtLocation. The modality-to-type map built at that point lets an equipment change narrow the
 * cache to matching locations. Each equipment change also produces a new other-ID from a
 * modality-specific strategy. Confirming opens a charge-confirm dialog and sets the view result to
 * OK on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Ris.Base.Gui;
using jalmeDor.Ris.ValueObject;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Control;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
    public class clsPreRegistrationPresenter : clsPresenter<IPreRegistrationView>
    {
        /// <summary>
        /// Cache of every location for the configured modalities, filled only by
        /// m_mthInitLocationList and left unassigned when the location service returns a null list.
        /// </summary>
        DataTable m_dtLocation;
        /// <summary>
        /// Maps each modality code from View.m_StrModalities to its check type; only codes whose
        /// type is non-empty are added, and View_EquipmentChanged uses it to filter locations.
        /// </summary>
        Dictionary<string, string> m_lstModalityType = new Dictionary<string, string>();
        clsIDGenerator m_objIDGenerator = new clsIDGenerator();

        protected override void OnViewSet()
        {
            DataTable dt = null;
            Inf_clsRisQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsRisQuerySvc>();

            // Events are wired before any data is loaded, so the handlers are in place once the
            // view is populated.
            wireEvent();

            if (View.m_objApply != null)
            {
                // With an apply record, the doctor list is scoped to its department; without one,
                // an empty department ID is passed.
                objSvc.m_lngGetDoctorByDeptID(out dt, View.m_objApply.m_strDeptID, false);
            }
            else
            {
                objSvc.m_lngGetDoctorByDeptID(out dt, "", false);
            }

            View.m_mthInitDoctor(dt);

            objSvc.m_lngGetInHjalririaDept(out dt);

            View.m_mthInitDepartment(dt);

            // Builds a comma-joined list of check types: for modalities "CT,MR" with types 1 and 2
            // the result is "1,2" once the trailing comma is trimmed.
            string strModalityIDs = string.Empty;
            if (!string.IsNullOrEmpty(View.m_StrModalities))
            {
                string[] strArray = View.m_StrModalities.Split(',');
                string strModalityType = string.Empty;
                string strModalityName = string.Empty;

                Inf_clsSystemConfigSvc objSysConfigSvc = clsServiceProxyFactory.Create<Inf_clsSystemConfigSvc>();

                foreach (string s in strArray)
                {
                    objSysConfigSvc.m_lngGetModalityInfo(s, out strModalityName, out strModalityType);

                    if (!string.IsNullOrEmpty(strModalityType))
                    {
                        m_lstModalityType.Add(s, strModalityType);
                        strModalityIDs = strModalityIDs + strModalityType + ",";
                    }
                }

                // If no modality had a type, strModalityIDs stays empty and is passed that way to
                // the location query.
                if (strModalityIDs.EndsWith(","))
                {
                    strModalityIDs = strModalityIDs.Remove(strModalityIDs.Length - 1);
                }
            }

            Inf_clsLocationSvc objLocationSvc = clsServiceProxyFactory.Create<Inf_clsLocationSvc>();

            List<clsLocation> lstLocation = null;

            objLocationSvc.m_lngGetLocations(strModalityIDs, out lstLocation);

            m_mthInitLocationList(lstLocation);

            Inf_clsEquipment_QuerySvc objEquipmentSvc = clsServiceProxyFactory.Create<Inf_clsEquipment_QuerySvc>();

            List<clsDicomEquipment> lstDicomEquipment = new List<clsDicomEquipment>();

            // Equipment is queried with the raw modality codes, not the check-type list used for
            // locations.
            objEquipmentSvc.m_lngGetEquipments(View.m_StrModalities, out lstDicomEquipment);

            View.m_mthInitEquipment(lstDicomEquipment);

            if (View.m_objApply != null)
            {
                // The total is prefixed before m_mthSetRecordInfo, so the view receives the charge
                // detail with the amount line.
                m_mthCalculateTotalMoney(View.m_objApply);

                View.m_mthSetRecordInfo(View.m_objApply);

                Inf_clsRequisition_QuerySvc objRQSvc = clsServiceProxyFactory.Create<Inf_clsRequisition_QuerySvc>();

                List<clsAttachRelation> attachList = null;

                long lngRes = objRQSvc.m_lngGetStatus(View.m_objApply.m_strApplyID, out attachList);

                // Location info is applied only when the status call returns a positive result and
                // a non-null list.
                if (lngRes > 0 && attachList != null)
                {
                    View.m_mthSetLocationInfo(attachList);
                }
            }

            // With no equipment, no equipment change will supply an ID, so one is generated here
            // from a strategy requested with an empty key, and the full location cache is shown.
            if (lstDicomEquipment == null || lstDicomEquipment.Count == 0)
            {
                IIDGenerateStrategy objStrategy = clsStrategyFactory.GetStrategy("");

                objStrategy.m_ObjRegisterInfo = View.m_objGetRecordInfo();

                View.m_StrOtherID = m_objIDGenerator.m_strGenerateNewID(objStrategy);

                View.m_mthInitLocation(m_dtLocation);
            }
        }

        /// <summary>
        /// Prepends a total-amount line fetched from the requisition service. If the detail already
        /// starts with that prefix, nothing is fetched, so repeated calls do not stack lines.
        /// Example: money 120 and detail "X" give "合计金额：120元", a newline, then "X".
        /// </summary>
        private void m_mthCalculateTotalMoney(clsApplyRecord p_objRecord)
        {
            if (p_objRecord.m_strChargeDetail.StartsWith("合计金额："))
            {

            }
            else
            {
                Inf_clsRequisition_QuerySvc objRQSvc = clsServiceProxyFactory.Create<Inf_clsRequisition_QuerySvc>();

                double dblMoney = 0;

                objRQSvc.m_lngGetApplyMoney(p_objRecord.m_strApplyID,p_objRecord.m_objAttachRelation.m_intSysFrom,out dblMoney);

                p_objRecord.m_strChargeDetail = "合计金额：" + dblMoney.ToString() + "元" + Environment.NewLine + p_objRecord.m_strChargeDetail;
            }
        }

        private void wireEvent()
        {
            View.ConfirmClicked += new EventHandler<RegisterEventArgs>(View_ConfirmClicked);
            View.DeleteClicked += new EventHandler<RegisterEventArgs>(View_DeleteClicked);
            View.ModifyClicked += new EventHandler<RegisterEventArgs>(View_ModifyClicked);
            View.RegisterClicked += new EventHandler<RegisterEventArgs>(View_RegisterClicked);
            View.EquipmentChanged += new EventHandler<EquipmentEventArgs>(View_EquipmentChanged);
        }

        private void View_EquipmentChanged(object sender, EquipmentEventArgs e)
        {
            if (e == null || e.m_ObjEquipment == null)
            {
                return;
            }

            // The strategy is chosen by the equipment's modality and fed the view's current record
            // info before generating the ID.
            IIDGenerateStrategy objStrategy = clsStrategyFactory.GetStrategy(e.m_ObjEquipment.m_strModality);

            objStrategy.m_ObjRegisterInfo = View.m_objGetRecordInfo();

            View.m_StrOtherID = m_objIDGenerator.m_strGenerateNewID(objStrategy);

            // Locations are narrowed only for modalities present in the map; otherwise the view
            // keeps its current location list.
            if (m_lstModalityType.ContainsKey(e.m_ObjEquipment.m_strModality))
            {
                string strType = m_lstModalityType[e.m_ObjEquipment.m_strModality];

                // The check type is placed into a DataTable IN expression, so type 2 yields the
                // filter 检查类型 in (2).
                DataRow[] rows = m_dtLocation.Select("检查类型 in (" + strType + ")");

                // Matches are copied into a new table with the same layout, which keeps the cached
                // m_dtLocation whole for later equipment changes.
                DataTable dtable = new DataTable();

                m_mthMakeLocationTable(dtable);

                if (rows != null)
                {
                    DataRow dr = null;

                    foreach (DataRow r in rows)
                    {
                        dr = dtable.NewRow();

                        dr[0] = r[0];
                        dr[1] = r[1];
                        dr[2] = r[2];
                        dr[3] = r[3];
                        dr[4] = r[4];
                        dr[5] = r[5];

                        dtable.Rows.Add(dr);
                    }

                    View.m_mthInitLocation(dtable);
                }
            }
        }

        /// <summary>
        /// Column order matters because callers fill rows by index 0 to 5: location name, assist
        /// code, pinyin code, wubi code, location ID, check type.
        /// </summary>
        private void m_mthMakeLocationTable(DataTable dtLocation)
        {
            dtLocation.Columns.Add("检查部位");
            dtLocation.Columns.Add("助记码");
            dtLocation.Columns.Add("拼音码");
            dtLocation.Columns.Add("五笔码");
            dtLocation.Columns.Add("部位ID");
            dtLocation.Columns.Add("检查类型");
        }

        private void m_mthInitLocationList(List<clsLocation> p_lstLocation)
        {
            // A null list leaves the previous cache, if any, unchanged.
            if (p_lstLocation != null)
            {
                m_dtLocation = new DataTable();

                m_mthMakeLocationTable(m_dtLocation);

                DataRow dr = null;

                foreach (clsLocation objLocation in p_lstLocation)
                {
                    dr = m_dtLocation.NewRow();

                    dr[0] = objLocation.m_strLocationName;
                    dr[1] = objLocation.m_strAssistCode;
                    dr[2] = objLocation.m_strPYCode;
                    dr[3] = objLocation.m_strWBCode;
                    dr[4] = objLocation.m_strLocationID;
                    dr[5] = objLocation.m_intCheckType;

                    m_dtLocation.Rows.Add(dr);
                }
            }
        }

        #region service调用

        private void View_RegisterClicked(object sender, RegisterEventArgs e)
        {
            // Shows one message box per location in the event's location list.
            foreach (clsLocation o in e.m_ObjInfo.m_lstLocation)
            {
                MessageBox.Show(o.m_strLocationName);
            }
        }
        private void View_ModifyClicked(object sender, RegisterEventArgs e)
        {

        }

        private void View_DeptChanged(object sender, ItemClickedEventArgs e)
        {
            DataTable dt;
            Inf_clsRisQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsRisQuerySvc>();
            // Reloads the doctor list for the department value carried by the click.
            objSvc.m_lngGetDoctorByDeptID(out dt, e.m_StrValue, false);
            View.m_mthInitDoctor(dt);
        }
        private void View_DeleteClicked(object sender, RegisterEventArgs e)
        {

        }

        private void View_ConfirmClicked(object sender, RegisterEventArgs e)
        {
            try
            {
                // The dialog gets the apply's ID; View.Result is set only when the dialog returns
                // OK.
                frmChargeConfirm m_form = new frmChargeConfirm(View.m_objApply.m_strApplyID);

                if (m_form.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("确认成功");
                    View.Result = DialogResult.OK;
                }
            }
            catch (NullReferenceException nl)
            {
                // A NullReferenceException is logged and reported to the user as a failure to
                // obtain the middleware, asking them to check configuration.
                clsLogText objLog = new clsLogText();

                objLog.LogError(nl.Message);

                MessageBox.Show("获取中间件失败，请检查相关配置");

                return;
            }
            catch (Exception ex)
            {
                // Any other exception is logged and reported as a database read failure.
                clsLogText objLog = new clsLogText();

                objLog.LogError(ex.Message);

                MessageBox.Show("读取数据库失败，请检查相关配置");

                return;
            }
        }
        #endregion
    }
}
