using System;
using System.Collections;
using System.IO;
using DrvSchool;
using Update_GARNOVO;
using Xunit;

namespace DrvSchool.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void PageSetsAndReadsASettingThroughConfigIni()
        {
            Main main = new Main(new Hashtable());
            main.setConf("printbg", "1");
            Assert.Equal("1", main.getConf("printbg"));
            Assert.Contains("printbg=1", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini")));
            Assert.Equal("1", main.isWinForm());
        }

        [Fact]
        public void IniReadsOnlyItsSectionAndWritesKeepingOtherLines()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rules.ini");
            File.WriteAllText(path, "; note\n[other]\nkey=other\n[conf]\nkey = 1\nkeep=2\n\n[last]\nx=3\n");
            ini file = new ini("rules.ini");
            Assert.Equal("1", file.IniReadValue("conf", "key"));
            Assert.Equal("", file.IniReadValue("conf", "missing"));
            Assert.Equal("", file.IniReadValue("other", "keep"));

            file.IniWriteValue("conf", "key", "5");
            file.IniWriteValue("conf", "added", "6");
            file.IniWriteValue("new", "key", "7");
            Assert.Equal("; note\n[other]\nkey=other\n[conf]\nkey=5\nkeep=2\nadded=6\n\n[last]\nx=3\n[new]\nkey=7\n",
                File.ReadAllText(path).Replace("\r\n", "\n"));

            File.Delete(path);
            Assert.Equal("", file.IniReadValue("conf", "key"));
            file.IniWriteValue("conf", "key", "8");
            Assert.Equal("8", file.IniReadValue("conf", "key"));
            File.Delete(path);
        }

        [Fact]
        public void VersionComesFromVersionIni()
        {
            Assert.Equal("1.0.0", common.getValue_version("version"));
        }
    }
}
