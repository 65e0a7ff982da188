using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// Ward sheets (234) as their screens read them: through the screen's domain class and the middle tier as the program joins them.
    /// </summary>
    public class InpatientWardScreenTests
    {
        [Fact]
        public void TreatmentSheetReadCarriesTheAgeColumnItsControllerDrops()
        {
            // 病区治疗护理单 (row 1736, ShowWithParm(8)): clsCtl_Report_d_bih_treat.DwRetrieve removes birth_dat and age from the read before it
            // hands the rows to the report; a read without age made every query with rows throw.
            string strHjalririaID;
            jalmeDor.Base.Global.Info.clsGlobalValueTool objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            objTool.m_mthInitGlobalEmployee("admin", "123", out strHjalririaID);
            objTool.m_mthInitGlobalHjalriria(strHjalririaID);
            jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih objRecord = new jalmeDor.Ipd.Nurse.Record.Gui.clsDcl_Report_d_bih();
            object[] objArgs = { "0000102", "", DateTime.Now.ToString(), 1, 0, "8", false, false, false, "", null, null };
            MethodInfo objMethod = objRecord.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Single(m => m.Name == "m_lngGetBihdriopping" && m.GetParameters().Length == objArgs.Length);
            Assert.True((long)objMethod.Invoke(objRecord, objArgs) > 0);
            DataTable dtbSheet = (DataTable)objArgs[10];
            Assert.True(dtbSheet.Columns.Contains("birth_dat"));
            Assert.True(dtbSheet.Columns.Contains("age"));
            Assert.True(((Hashtable)objArgs[11]).ContainsKey("-1"));
        }
    }
}
