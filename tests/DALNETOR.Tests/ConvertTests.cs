/*
 * Tests the convert-to-virtual-disk wizard. OpenConvert starts the window and opens the wizard.
 * Browse sets the path on the page's private folder dialog by reflection, clicks Browse and
 * answers the newest open form with OK. Because Browse waits for the path box to change, it
 * returns only after the page has built the new file name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALNETOR.ConsoleForms;
using Xunit;

namespace DALNETOR.Tests
{
    public class ConvertTests : AppTests
    {
        private static void OpenConvert()
        {
            App.Start();
            App.Click("link_ConvertVHD");
            App.Disks();
        }

        /// <summary>Browses to a folder: the folder dialog is answered with OK on that path.</summary>
        private static string Browse(string folder)
        {
            ConvertVirtualMachineType page = App.Get(() => App.Find<ConvertVirtualMachineType>("ConvertVirtualMachineType"));
            FolderBrowserDialog dialog = (FolderBrowserDialog)typeof(ConvertVirtualMachineType)
                .GetField("folderBrowserDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            TextBox path = App.Control<TextBox>("txt_Path");
            string before = App.Get(() => path.Text);
            App.Do(() => dialog.SelectedPath = folder);
            App.Click("btn_Browse");
            App.Until(() => Application.OpenForms.Count > 1);
            App.Do(() => Application.OpenForms[Application.OpenForms.Count - 1].DialogResult = DialogResult.OK);
            App.Until(() => path.Text != before);
            return App.Get(() => path.Text);
        }

        [Fact]
        public void ConvertToVhdEndsAsAGreyedImageJob()
        {
            OpenConvert();
            string path = Browse(@"D:\Images");
            App.Click("btn_Next");
            Assert.Equal("Source: Disk 1 (System) (465.76 G)", App.Control<Label>("lbl_Source").Text);
            Assert.Equal("Image file: " + path + " (VHD)", App.Control<Label>("lbl_Destination").Text);
            App.Click("Btn_Start");
            App.RunEnds();
            App.Until(() => App.Jobs().Contains(path), false);
            // The image job's list button has Silver as its back color, the same greyed state the
            // main window test checks.
            Assert.Equal(Color.Silver, App.Get(() => App.Window.Controls.Find("Btn_Item", true).Single(b => b.Text == path).BackColor));
            // With VHD chosen the engine task stores dstDisk 0. With shadow copy left on it stores
            // novss 0.
            Assert.Equal(new[] { "0" }, App.Engine("task[num=4]/dstDisk"));
            Assert.Equal(new[] { "0" }, App.Engine("task[num=4]/novss"));
        }

        [Fact]
        public void EngineWithoutDisksShowsItsErrorOnceAndClosesTheWait()
        {
            App.Start(App.NoDisks());
            App.Click("link_ConvertVHD");
            App.ErrorShownOnce("ConvertVirtualMachineType");
        }

        [Fact]
        public void PathRulesAndPreviousRestoreThePage()
        {
            OpenConvert();
            // Next stays disabled until a path has been browsed.
            Assert.False(App.Control<Button>("btn_Next").Enabled);
            // A drive root gets the file directly under it and a folder gets it inside. In both
            // cases the name is twelve digits plus .vhd.
            Assert.Matches(@"^D:\\\d{12}\.vhd$", Browse(@"D:\"));
            string path = Browse(@"D:\Images");
            Assert.Matches(@"^D:\\Images\\\d{12}\.vhd$", path);
            App.Click("btn_Next");
            // Going back must restore the path, the VHD choice and the enabled Next, which the
            // next asserts check.
            App.Click("Btn_Previous");
            App.Disks();
            Assert.Equal(path, App.Control<TextBox>("txt_Path").Text);
            Assert.True(App.Control<RadioButton>("rdo_VHD").Checked);
            Assert.True(App.Control<Button>("btn_Next").Enabled);
            // Without the shadow copy the task is added with Novss 1.
            CheckBox shadow = App.Control<CheckBox>("chk_Shadow");
            App.Do(() => shadow.Checked = false);
            App.Click("btn_Next");
            App.Click("Btn_Start");
            App.RunEnds();
            Assert.Equal(new[] { "1" }, App.Engine("task[num=4]/novss"));
        }
    }
}
