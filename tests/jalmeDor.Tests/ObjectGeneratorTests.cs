using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using Xunit;

namespace jalmeDor.Tests
{
    public class ObjectGeneratorTests
    {
        [Fact]
        public void MiddleTierServerListComesFromLoginFile()
        {
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "LoginFile.xml")));
            clsObjectGenerator.m_mthCreateDynamicMiddleTierServersList();
            Assert.Equal(new[] { "127.0.0.1" }, clsObjectGenerator.ltServers.ToArray());
        }

        [Fact]
        public void CommunityContractReachesItsServerInProcess()
        {
            // The *_IWcf contract names the server dll and class; the proxy runs the server's own SQL.
            DataTable dtEmp;
            long lngRes = clsServiceProxyFactory.Create<CommunitySystem_ServIWcf.Inf_clsPublicRecordServ>().m_lngGetAllEmp(out dtEmp);
            Assert.Equal(1, lngRes);
            Assert.Contains(dtEmp.Rows.Cast<DataRow>(), r => r["empno_chr"].ToString().Trim() == "admin");
        }
    }
}
