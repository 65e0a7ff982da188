using System.Linq;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using Xunit;

namespace jalmeDor.Tests
{
    /// <summary>
    /// The login and the main window's menu as frmUserLogin and clsMainFormTool run them: the global
    /// tools call Base.Global.Svc through the in-process proxy, against the seeded database.
    /// </summary>
    [Collection("GlobalLogin")]
    public class LoginTests
    {
        private static string s_strLogin(string p_strEmpNo, string p_strPassword)
        {
            string strHjalririaID;
            new clsGlobalValueTool().m_mthInitGlobalEmployee(p_strEmpNo, p_strPassword, out strHjalririaID);
            return strHjalririaID;
        }

        [Fact]
        public void SeededAdministratorLogsIntoTheSeededHospital()
        {
            string strHjalririaID = s_strLogin("admin", "123");
            Assert.NotNull(clsGlobalValueTool.m_ObjGlobalEmployee);
            Assert.True(clsGlobalValueTool.m_ObjGlobalEmployee.blAdministrator);
            Assert.Equal("0000001", strHjalririaID);

            new clsGlobalValueTool().m_mthInitGlobalHjalriria(strHjalririaID);
            Assert.Equal("0000001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        [Fact]
        public void WrongPasswordFindsNoEmployee()
        {
            s_strLogin("admin", "124");
            // frmUserLogin refuses the login when no employee comes back.
            Assert.Null(clsGlobalValueTool.m_ObjGlobalEmployee);
        }

        [Fact]
        public void MainMenuIsBuiltFromTheModuleRows()
        {
            new clsGlobalValueTool().m_mthInitGlobalHjalriria(s_strLogin("admin", "123"));
            clsModule[] objModules;
            new clsGlobalValueTool().m_mthGetMainFormModule(out objModules);

            clsModule objGroup = objModules.Single(m => m.m_strModuleID == "1000");
            Assert.Equal("系统管理", objGroup.m_strModuleName);
            clsModule objEmployee = objModules.Single(m => m.m_strModuleID == "1001");
            Assert.Equal("1000", objEmployee.m_strParentID);
            Assert.Equal("Base.BaseInfo.Gui.dll", objEmployee.m_strDllName);
            Assert.Equal("jalmeDor.Base.BaseInfo.Gui.frmEmployeeManage", objEmployee.m_strClassName);
        }
    }
}
