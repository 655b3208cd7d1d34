/*
 * Calls Program's INI helpers and the error lookup directly, with no window. The calls work
 * against the test folder's Config.ini and the shipped resource files.
 */
using System.Collections;
using System.IO;
using Xunit;

namespace DALNETOR.Tests
{
    /// <summary>
    /// Program's INI readers and writers, through the native profile API replacement.
    /// </summary>
    public class ProfileTests : AppTests
    {
        [Fact]
        public void ConfigValuesRoundTripAndSectionsAreReplacedWhole()
        {
            // Deleting the file first makes the writes start from nothing.
            File.Delete(App.Folder + "Config/Config.ini");
            Assert.True(Program.WriteConfigIni("Setting", "CHK_SETTING3", "1"));
            Assert.True(Program.WriteConfigIni("Setting", "Path", "D:\\Mirror"));
            // A second write to the same key replaces its value rather than adding a line.
            Assert.True(Program.WriteConfigIni("Setting", "CHK_SETTING3", "0"));
            // Key lookup ignores case, so chk_setting3 finds CHK_SETTING3. A missing key returns
            // the given default.
            Assert.Equal("0", Program.ReadConfigFile("Setting", "chk_setting3", "x"));
            Assert.Equal("D:\\Mirror", Program.ReadConfigFile("Setting", "Path", "x"));
            Assert.Equal("x", Program.ReadConfigFile("Setting", "Missing", "x"));
            Assert.Equal(new ArrayList { "CHK_SETTING3", "Path" }, Program.ReadKeys("Setting"));

            Hashtable table = new Hashtable();
            table["Only"] = "5";
            // Writing a table replaces the section whole, so only its one key is left.
            Assert.True(Program.WriteConfigFile("Setting", table));
            Assert.Equal(new ArrayList { "Only" }, Program.ReadKeys("Setting"));
            Assert.Empty(Program.ReadKeys("Nothing"));
        }

        [Fact]
        public void SettingsAndErrorTextsAreReadFromTheShippedFiles()
        {
            Assert.Equal("409", Program.registerInfo.ProductLanguage);
            Assert.Equal("0", Program.registerInfo.ProductGuid);
            // The error file path must be set before ErrorInfoCode, which takes the code from the
            // err element of the XML passed in.
            Program.m_ErrFile = Program.m_DMexePath + "resource\\409\\EasyError.ini";
            Assert.Equal("No disk was found.", ErrorInfoRes.ErrorInfoCode("<xml><err>1003</err></xml>"));
            // A code the file does not list gives an empty string.
            Assert.Equal("", ErrorInfoRes.ErrorInfoCode("<xml><err>77</err></xml>"));
        }
    }
}
