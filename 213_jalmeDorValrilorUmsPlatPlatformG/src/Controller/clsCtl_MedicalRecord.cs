/*
 * Fills a medical-record form's pick lists from dictionaries, loads a saved record into the form
 * and its two grids, and gathers the form and grids back into one request for saving.
 * Set_GUI_Apperance must run first, because every other method goes through the viewer it stores.
 * Loading calls the service inside a WaittingUI wait, then sends the result to the UI context,
 * where it is copied into the form and the grids. Saving runs on the calling thread, reading the
 * grids row by row. The extension class supplies the pick-list binding, a list-to-DataTable
 * converter, an Invoke shortcut and an expression-based data-binding helper.
 */
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Domain;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Viewer;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller
{
    /// <summary>
    /// Controller for the frmMedicalRecord form; it holds the form and a clsDcl_Common service
    /// instance.
    /// </summary>
    class clsCtl_MedicalRecord : Base.Gui.clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_Apperance runs; InitDict, SaveMedicalRecord and GetEmrMedicalData all
        /// dereference it.
        /// </summary>
        private frmMedicalRecord m_objViewer;
        /// <summary>
        /// Created in the constructor; used for both saving and loading the record.
        /// </summary>
        private clsDcl_Common objSvc;

        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // A direct cast, so passing any child form that is not a frmMedicalRecord throws
            // InvalidCastException.
            this.m_objViewer = (frmMedicalRecord)frmMDI_Child_Base_in;
        }
        public clsCtl_MedicalRecord()
        {
            this.objSvc = new clsDcl_Common();
        }

        public void InitDict()
        {
            //性别
            System.Data.DataTable dt = new System.Data.DataTable();
            // The code and name columns are the ones named by ValueMember and DisplayMember below,
            // so the combo stores "1" or "2" and shows the text.
            dt.Columns.Add("code");
            dt.Columns.Add("name");
            dt.Rows.Add("1", "男");
            dt.Rows.Add("2", "女");
            this.m_objViewer.cboXB.DataSource = dt;
            this.m_objViewer.cboXB.DisplayMember = "name";
            this.m_objViewer.cboXB.ValueMember = "code";
            // Each BindingData call appends the Code and Name filter columns to the control before
            // binding the dictionary list.
            this.m_objViewer.ucSelectFenvelioYe.BindingData(MedicalDictManager.Instance["职业"]);
            this.m_objViewer.ucSelectHunYin.BindingData(MedicalDictManager.Instance["婚姻"]);
            this.m_objViewer.ucSelectRuYuanTuJing.BindingData(MedicalDictManager.Instance["入院途径"]);
            this.m_objViewer.ucSelectRuYuanShiQingKuang.BindingData(MedicalDictManager.Instance["入院时情况"]);
            this.m_objViewer.ucSelectLianXiRenGuanXi.BindingData(MedicalDictManager.Instance["联系人关系"]);
            this.m_objViewer.ucSelectBingAnFenvelioLiang.BindingData(MedicalDictManager.Instance["病案质量"]);
            this.m_objViewer.ucSelectABO.BindingData(MedicalDictManager.Instance["ABO"]);
            this.m_objViewer.ucSelectRh.BindingData(MedicalDictManager.Instance["Rh"]);
            // Several controls take the same dictionary list, but CopyToDataTable builds a new
            // DataTable on every call, so no two controls share a DataSource.
            this.m_objViewer.ucSelect31DayZaiRuYuan.BindingData(MedicalDictManager.Instance["无有"]);
            this.m_objViewer.ucSelectShiFouGuoMing.BindingData(MedicalDictManager.Instance["无有"]);
            this.m_objViewer.ucSelectShuXueFanYing.BindingData(MedicalDictManager.Instance["无有"]);
            this.m_objViewer.ucSelectShuYeFanYing.BindingData(MedicalDictManager.Instance["无有"]);
            this.m_objViewer.ucSelectShiJian.BindingData(MedicalDictManager.Instance["是否"]);
            this.m_objViewer.ucSelectLinChuangLuJing.BindingData(MedicalDictManager.Instance["是否"]);
            this.m_objViewer.ucSelectLinChuangBianYi.BindingData(MedicalDictManager.Instance["是否"]);
            this.m_objViewer.ucSelectShiFouShuXue.BindingData(MedicalDictManager.Instance["是否"]);
            this.m_objViewer.ucSelectDanBingZhong.BindingData(MedicalDictManager.Instance["是否"]);
            this.m_objViewer.ucSelectSSZFSYWYL.BindingData(MedicalDictManager.Instance["是否"]);
            this.m_objViewer.ucSelectFSYYXQX.BindingData(MedicalDictManager.Instance["是否"]);
            this.m_objViewer.ucSelectFSYYXYW.BindingData(MedicalDictManager.Instance["是否"]);
            this.m_objViewer.ucSelectRJSS.BindingData(MedicalDictManager.Instance["是否"]);
            this.m_objViewer.ucSelectRuYuanKe.BindingData(MedicalDictManager.Instance["科室"]);
            this.m_objViewer.ucSelectChuYuanKe.BindingData(MedicalDictManager.Instance["科室"]);
            this.m_objViewer.ucSelectZhuanKe1.BindingData(MedicalDictManager.Instance["科室"]);
            this.m_objViewer.ucSelectZhuanKe2.BindingData(MedicalDictManager.Instance["科室"]);
            this.m_objViewer.ucSelectZhuanKe3.BindingData(MedicalDictManager.Instance["科室"]);
            this.m_objViewer.ucSelectZhuanKe4.BindingData(MedicalDictManager.Instance["科室"]);
            this.m_objViewer.ucSelectZhuanKe5.BindingData(MedicalDictManager.Instance["科室"]);
            this.m_objViewer.ucSelectZhuanKe6.BindingData(MedicalDictManager.Instance["科室"]);
            this.m_objViewer.ucSelectKeZhuRen.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectFuZhuRen.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectZhuFenvelioYiSheng.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectZhuYuanYiShi.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectZeRenHuShi.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectJinXiuYiShi.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectShiXiYiShi.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectMenJZYiShi.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectBianMaYuan.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectFenvelioKongYiShi.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectFenvelioKongHuShi.BindingData(MedicalDictManager.Instance["员工"]);
            this.m_objViewer.ucSelectMZ.BindingData(MedicalDictManager.Instance["民族"]);
            this.m_objViewer.ucSelectBLFX.BindingData(MedicalDictManager.Instance["病例分型"]);
        }

        /// <summary>
        /// Sends vo as the main data, plus one diagnosis per row of dgvOutDiagnose and one
        /// operation per row of dgvOprn, with each child stamped with vo.UUID. An empty cell
        /// becomes null through ?.ToString(). Only the code columns are read; the "dec" description
        /// columns that FillDiagnoses and FillOprninfos write are not sent back.
        /// </summary>
        internal void SaveMedicalRecord(MedicalRecordViewModel vo)
        {
            MedicalRecordRequest request = new MedicalRecordRequest();
            request.MainData = vo;
            //诊断
            request.Diagnoses = new List<MedicalRecordDiagnose>();
            // Goes over every row in Rows.Count, with no filtering. A grid with three rows yields
            // three diagnoses, in grid order.
            for (int i = 0; i < this.m_objViewer.dgvOutDiagnose.Rows.Count; i++)
            {
                MedicalRecordDiagnose ztb = new MedicalRecordDiagnose
                {
                    UUID = vo.UUID,
                    ZDLX = this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDZDLB"].Value?.ToString(),
                    CYQK = this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDCYQK"].Value?.ToString(),
                    ICDCODE = this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDCODE"].Value?.ToString(),
                    ICDNAME = this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDNAME"].Value?.ToString(),
                    RYBQ = this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDRYBQ"].Value?.ToString()
                };
                request.Diagnoses.Add(ztb);
            }
            //手术
            request.Oprninfos = new List<MedicalRecordOprnInfo>();
            // Same row-by-row pattern as the diagnoses. Staff fields such as SZ, YZ, EZ and MZYS
            // carry the stored codes, not the names shown in the grid.
            for (int i = 0; i < this.m_objViewer.dgvOprn.Rows.Count; i++)
            {
                MedicalRecordOprnInfo ztb = new MedicalRecordOprnInfo
                {
                    UUID = vo.UUID,
                    SSCZLB = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnSSCZLX"].Value?.ToString(),
                    OPRNCODE = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnCode"].Value?.ToString(),
                    OPRNNAME = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnName"].Value?.ToString(),
                    SSKSSJ = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnBeginTime"].Value?.ToString(),
                    SSJSSJ = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnEndTime"].Value?.ToString(),
                    SZ = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnSZ"].Value?.ToString(),
                    YZ = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnYiZhu"].Value?.ToString(),
                    EZ = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnErZhu"].Value?.ToString(),
                    MZFS = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnMZFS"].Value?.ToString(),
                    MZYS = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnMZYS"].Value?.ToString(),
                    QKDJ = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnQKDJ"].Value?.ToString(),
                    SSJB = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnSSJB"].Value?.ToString(),
                    YHDJ = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnYHQK"].Value?.ToString(),
                    ZQSS = this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnZQSS"].Value?.ToString()
                };
                request.Oprninfos.Add(ztb);
            }
            // A synchronous call on the caller's thread; unlike loading, no wait dialog wraps it.
            ResponseResult<bool> res = this.objSvc.SaveMedicalRecord(request);
            // Only ResultStatus.Success counts as saved. On failure a fixed message is shown, and
            // the response's own message is not displayed.
            if (res.code == ResultStatus.Success)
            {
                MessageUtil.ShowOk("保存成功");
            }
            else
            {
                MessageUtil.ShowWarn("保存失败！");
            }
        }

       

        //绑定数据
        internal void GetEmrMedicalData()
        {
            // The form and both grids are cleared before the fetch, so a failed load or a null
            // result leaves the form empty rather than showing the previous record.
            this.m_objViewer.ClearProperies();
            this.m_objViewer.dgvOutDiagnose.Rows.Clear();
            this.m_objViewer.dgvOprn.Rows.Clear();
            // The outer delegate does the service call under the wait UI. o.Context.Send then runs
            // the inner delegate synchronously on the captured context, so all form and grid
            // updates happen there.
            WaittingUI.WaittingForWork(delegate (WaittingUI.WaittingForWorkObject o)
            {
                // RegisterId and UUID are read from the viewer inside the work delegate, so they
                // must be set before GetEmrMedicalData is called.
                ResponseResult<MedicalRecordRequest> res = this.objSvc.GetEmrMedicalData(this.m_objViewer.RegisterId, this.m_objViewer.UUID);
                o.Context.Send(new SendOrPostCallback(delegate (object t)
                {
                    //是否成功
                    if (res.code != ResultStatus.Success)
                    {
                        // Shows the service's own message and leaves the form as cleared above.
                        MessageUtil.ShowWarn(res.message);
                        return;
                    }
                    // A successful response with no data leaves the form empty, with no message.
                    if (res.data == null) return;
                    this.m_objViewer.CopyProperies(res.data.MainData);
                    // Copies the UUID from the loaded main data back onto the viewer, so it holds
                    // the record identity returned by the service.
                    this.m_objViewer.UUID = res.data.MainData.UUID; //重置UUID
                    this.FillDiagnoses(res.data.Diagnoses);
                    this.FillOprninfos(res.data.Oprninfos);
                }), null);
            }, null);
        }

        /// <summary>
        /// Sizes the grid to the list, then fills each row's code cells and their matching "dec"
        /// cells. The descriptions come from MedicalDictManager by dictionary name and code. For
        /// example, two diagnoses set RowCount to 2 and fill rows 0 and 1. A null list leaves the
        /// grid as it is.
        /// </summary>
        private void FillDiagnoses(List<MedicalRecordDiagnose> diagnoses)
        {
            if (diagnoses == null) return;
            // Setting RowCount creates the rows, so Rows[i] is valid for every i below
            // diagnoses.Count.
            this.m_objViewer.dgvOutDiagnose.RowCount = diagnoses.Count;
            for (int i = 0; i < diagnoses.Count; i++)
            {
                this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDZDLB"].Value = diagnoses[i].ZDLX;
                // Each description comes from the two-key indexer, a dictionary name plus the
                // stored code, and its Name is shown beside the code.
                this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDZDLBdec"].Value = MedicalDictManager.Instance["诊断类别", diagnoses[i].ZDLX].Name;
                this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDCYQK"].Value = diagnoses[i].CYQK;
                this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDCYQKdec"].Value = MedicalDictManager.Instance["出院时情况", diagnoses[i].CYQK].Name;
                this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDRYBQ"].Value = diagnoses[i].RYBQ;
                this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDRYBQdec"].Value = MedicalDictManager.Instance["入院病情", diagnoses[i].RYBQ].Name;
                this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDCODE"].Value = diagnoses[i].ICDCODE;
                this.m_objViewer.dgvOutDiagnose.Rows[i].Cells["colCYZDNAME"].Value = diagnoses[i].ICDNAME;
            }
        }

        /// <summary>
        /// Works like FillDiagnoses for operations. Surgeon, assistants and anaesthetist codes are
        /// looked up in the "员工" dictionary, and ZQSS in "是否", so each row shows code and name side
        /// by side.
        /// </summary>
        private void FillOprninfos(List<MedicalRecordOprnInfo> oprnInfos)
        {
            if (oprnInfos == null) return;
            // RowCount creates exactly oprnInfos.Count rows before the loop indexes them.
            this.m_objViewer.dgvOprn.RowCount = oprnInfos.Count;
            for (int i = 0; i < oprnInfos.Count; i++)
            {
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnSSCZLX"].Value = oprnInfos[i].SSCZLB;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnSSCZLXdec"].Value = MedicalDictManager.Instance["手术操作类别", oprnInfos[i].SSCZLB].Name;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnCode"].Value = oprnInfos[i].OPRNCODE;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnName"].Value = oprnInfos[i].OPRNNAME;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnBeginTime"].Value = oprnInfos[i].SSKSSJ;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnEndTime"].Value = oprnInfos[i].SSJSSJ;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnSSJB"].Value = oprnInfos[i].SSJB;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnSSJBdec"].Value = MedicalDictManager.Instance["手术级别", oprnInfos[i].SSJB].Name;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnSZ"].Value = oprnInfos[i].SZ;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnSZdec"].Value = MedicalDictManager.Instance["员工", oprnInfos[i].SZ].Name;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnYiZhu"].Value = oprnInfos[i].YZ;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnYiZhudec"].Value = MedicalDictManager.Instance["员工", oprnInfos[i].YZ].Name;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnErZhu"].Value = oprnInfos[i].EZ;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnErZhudec"].Value = MedicalDictManager.Instance["员工", oprnInfos[i].EZ].Name;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnQKDJ"].Value = oprnInfos[i].QKDJ;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnQKDJdec"].Value = MedicalDictManager.Instance["切口等级", oprnInfos[i].QKDJ].Name;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnYHQK"].Value = oprnInfos[i].YHDJ;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnYHQKdec"].Value = MedicalDictManager.Instance["切口愈合等级", oprnInfos[i].YHDJ].Name;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnMZFS"].Value = oprnInfos[i].MZFS;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnMZFSdec"].Value = MedicalDictManager.Instance["麻醉方式", oprnInfos[i].MZFS].Name;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnMZYS"].Value = oprnInfos[i].MZYS;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnMZYSdec"].Value = MedicalDictManager.Instance["员工", oprnInfos[i].MZYS].Name;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnZQSS"].Value = oprnInfos[i].ZQSS;
                this.m_objViewer.dgvOprn.Rows[i].Cells["colOprnZQSSdec"].Value = MedicalDictManager.Instance["是否", oprnInfos[i].ZQSS].Name;
            }
        }
    }
    /// <summary>
    /// Extension helpers used by the form controllers for binding and thread marshalling.
    /// </summary>
    public static class UCSelectTextExtension
    {
        /// <summary>
        /// The two filter columns are added before the null check, so a null list still gets its
        /// columns but no DataSource, DisplayMember or ValueMember.
        /// </summary>
        public static void BindingData(this ctlTextBoxItemSelected uc, List<ListBoxItem> items)
        {
            uc.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] {
                new ctlTextBoxItemSelected.TextBoxFilterColumn("Code", "编码", 0),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("Name", "名称", 250)
            });
            if (items == null) return;
            // Relies on ListBoxItem exposing Code and Name properties, since CopyToDataTable names
            // its columns after the properties and the members set below refer to them.
            uc.DataSource = items.CopyToDataTable();
            uc.DisplayMember = "Name";
            uc.ValueMember = "Code";
        }
        /// <summary>
        /// Builds one column per property that TypeDescriptor reports for the declared type T, then
        /// one row per element with each property's value. Columns added by name alone are
        /// string-typed. An empty sequence gives a table with columns and no rows.
        /// </summary>
        public static System.Data.DataTable CopyToDataTable<T>(this IEnumerable<T> array)
        {
            DataTable table = new DataTable();
            // Uses typeof(T), not each element's runtime type, so properties that only a derived
            // type has are not copied.
            foreach (PropertyDescriptor pi in TypeDescriptor.GetProperties(typeof(T)))
            {
                string col = pi.Name;
                table.Columns.Add(col);
            }
            foreach (var c in array)
            {
                var row = table.NewRow();
                // Looks up the same property list again for each row. The names match the columns
                // created above, so row[pi.Name] always finds its column.
                foreach (PropertyDescriptor pi in TypeDescriptor.GetProperties(typeof(T)))
                    row[pi.Name] = pi.GetValue(c);
                table.Rows.Add(row);
            }
            return table;
        }
        /// <summary>
        /// Control.Invoke runs the action on the thread that owns the control and blocks the caller
        /// until it finishes.
        /// </summary>
        public static void ThreadUI(this Control con, Action action)
        {
            con.Invoke(action);
        }
        /// <summary>
        /// Turns two property lambdas into a WinForms binding. For example, box.AddDataBinding(vm,
        /// c =&gt; c.Text, s =&gt; s.Name) becomes DataBindings.Add("Text", vm, "Name", true,
        /// OnPropertyChanged), with formatting enabled and the source updated on each change of the
        /// control property.
        /// </summary>
        public static void AddDataBinding<TControl, TSource, TValue>(this TControl control, TSource source,
            System.Linq.Expressions.Expression<Func<TControl, TValue>> controlExpression,
            System.Linq.Expressions.Expression<Func<TSource, TValue>> propertyExpression) where TControl : Control
        {
            // Null control or null expressions return silently without adding a binding. source
            // itself is not checked here.
            if (control == null || controlExpression == null || propertyExpression == null)
                return;

            // Only a plain property access passes. A method call, a field, or a lambda whose body
            // the compiler wrapped in a Convert node (such as an int property read as object)
            // returns without binding.
            if (controlExpression.Body.NodeType != System.Linq.Expressions.ExpressionType.MemberAccess || !((controlExpression.Body as System.Linq.Expressions.MemberExpression).Member is System.Reflection.PropertyInfo))
                return;

            if (propertyExpression.Body.NodeType != System.Linq.Expressions.ExpressionType.MemberAccess || !((propertyExpression.Body as System.Linq.Expressions.MemberExpression).Member is System.Reflection.PropertyInfo))
                return;

            // Only the member's name is kept; the binding resolves the property by that name at
            // run time.
            var controlPropertyName = ((controlExpression.Body as System.Linq.Expressions.MemberExpression).Member as System.Reflection.PropertyInfo).Name;
            var sourcePropertyName = ((propertyExpression.Body as System.Linq.Expressions.MemberExpression).Member as System.Reflection.PropertyInfo).Name;
            control.DataBindings.Add(controlPropertyName, source, sourcePropertyName, true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
