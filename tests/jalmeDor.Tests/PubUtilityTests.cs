using jalmeDor.Pub.Utility;
using Xunit;

namespace jalmeDor.Tests
{
    public class PubUtilityTests
    {
        [Fact]
        public void NameGetsItsPinyinAndWubiCodes()
        {
            clsCreateChinaCode objCode = new clsCreateChinaCode();
            Assert.Equal("SFYY", objCode.m_strCreateChinaPinyinCode("示范医院"));
            Assert.Equal("FAAB", objCode.m_strCreateChinaWubiCode("示范医院"));
            // Letters and digits are kept upper-cased; other characters are dropped.
            Assert.Equal("A1ZS", objCode.m_strCreateChinaPinyinCode("a1-张三"));
        }
    }
}
