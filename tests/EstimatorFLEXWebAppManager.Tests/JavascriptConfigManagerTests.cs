using System;
using System.IO;
using VALNOTEC.BELROTIX.Configuration.Javascript;
using Xunit;

namespace VALNOTEC.BELROTIX.WebApp.Manager.Tests
{
    public class JavascriptConfigManagerTests
    {
        [Fact]
        public void SaveWritesOnlyTheNewValue()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "var a = 'one';\nvar b = 'two'; // end\n");

            var manager = new JavascriptConfigManager(path);
            Assert.Throws<ArgumentException>(() => manager.GetSetting("var c"));
            manager.SetSetting("var b", "three");
            manager.Save();

            Assert.Equal("var a = 'one';\nvar b = 'three'; // end\n", File.ReadAllText(path));
            File.Delete(path);
        }
    }
}
