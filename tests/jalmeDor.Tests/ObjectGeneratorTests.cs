using System.IO;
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
    }
}
