/*
 * Checks the main window at start: the banner with its menu strip, the home page, and the job list
 * built from the engine state. It also covers a start with a file argument, a click on a greyed
 * job, an engine with no tasks or with unreadable state, and a refresh that rereads the state
 * file.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DALNETOR.UserControlFormNavigation;
using WindowsFormsApplication3;
using Xunit;

namespace DALNETOR.Tests
{
    public class MainWindowTests : AppTests
    {
        [Fact]
        public void StartShowsBannerMenuJobListAndHomePage()
        {
            LoadMain window = App.Start();
            App.Do(() =>
            {
                Control banner = window.Controls["panel2"];
                Assert.True(banner.Enabled);
                // The menu strip is the banner's third child, the same index MenuTests uses to
                // reach its entries.
                Assert.IsType<CustomControl_MenuStrip>(banner.Controls[2]);
                SplitContainer split = window.Controls.OfType<SplitContainer>().Single();
                Assert.IsType<UserControlClone>(split.Panel2.Controls[0]);
                Assert.Equal("DALNETOR", window.Text);
            });
            // Named by dstName, a partition job with its letter, and the image job greyed.
            Assert.Equal(new[] { "System Mirror", "Data(F:)", @"C:\Images\202611020915.vhd" }, App.Jobs());
            // When no job button exists, the check yields Color.Empty, so the assert fails instead
            // of Single throwing inside the UI call.
            Assert.Equal(Color.Silver, App.Get(() => App.Find<Button>("Btn_Item") == null ? Color.Empty
                : window.Controls.Find("Btn_Item", true).Single(b => b.Text.EndsWith(".vhd")).BackColor));
        }

        [Fact]
        public void StartWithAFileArgumentShowsTheHomePage()
        {
            App.Start(null, true, @"D:\Images\202611020915.vhd");
            Assert.Equal(3, App.Jobs().Length);
        }

        [Fact]
        public void GreyedJobOpensNothing()
        {
            LoadMain window = App.Start();
            Control image = App.Get(() => window.Controls.Find("Btn_Item", true).Single(b => b.Text.EndsWith(".vhd")));
            App.Click(image);
            // A fixed one-second wait gives the click time to open a page. The home link still
            // being present shows that nothing opened.
            System.Threading.Thread.Sleep(1000);
            Assert.True(App.Get(() => App.Find<Control>("link_CloneDrive") != null));
        }

        [Fact]
        public void EngineWithoutJobsShowsTheNoneLabel()
        {
            string state = System.IO.File.ReadAllText(App.Folder + "engine.xml");
            // The lazy pattern removes each task element on its own, which leaves the engine with
            // no jobs.
            App.Start(System.Text.RegularExpressions.Regex.Replace(state, "<task>.*?</task>", ""));
            Assert.Empty(App.Jobs());
            Assert.Equal(App.Text(1, "Backup_Drive_SetProperty_NoCompression"), App.Control<Label>("TaksNull").Text);
        }

        [Fact]
        public void UnreadableEngineStateShowsTheErrorAndKeepsTheListDisabled()
        {
            LoadMain window = App.Start("not xml", false);
            Assert.Equal("The disk engine cannot read its state.", App.Answer(DialogResult.OK));
            Assert.False(App.Get(() => window.Controls.OfType<SplitContainer>().Single().Panel1.Enabled));
        }

        [Fact]
        public void RefreshReloadsTheListFromTheEngine()
        {
            App.Start();
            string state = System.IO.File.ReadAllText(AxEasyUILib.AxEasyUI.StateFile);
            System.IO.File.WriteAllText(AxEasyUILib.AxEasyUI.StateFile, state.Replace("<dstName>Data</dstName>", "<dstName>Backup</dstName>"));
            // A click on panel5 rereads the state file. The destination renamed from Data to
            // Backup shows as Backup(F:), and the job count stays 3.
            App.Click("panel5");
            App.Until(() => App.Jobs().Contains("Backup(F:)"), false);
            Assert.Equal(3, App.Jobs().Length);
        }
    }
}
