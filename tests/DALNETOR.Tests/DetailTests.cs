/*
 * Opens jobs from the left-hand list and checks their detail pages. It covers the per-volume rows
 * of the disk view, the context labels, the free-edition gate on the mirror actions and deleting a
 * job. Job finds a list button by its text, OpenJob clicks it and waits for DiskDetail, and Field
 * reads private page fields by reflection. With Field, the last two tests build the history and
 * settings dialogs straight from the page's state, past the gate. One test edits the engine state
 * file after start, so the window then acts on a job number the engine no longer has.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxEasyUILib;
using DALNETOR.UserControlTools;
using TreeView.UnruleForm;
using Xunit;

namespace DALNETOR.Tests
{
    public class DetailTests : AppTests
    {
        private static Control Job(string name)
        {
            return App.Get(() => App.Window.Controls.Find("Btn_Item", true).Single(b => b.Text == name));
        }

        /// <summary>Clicks a job in the left list and waits for its detail page.</summary>
        private static RescoureSelectDiskDetailClone OpenJob(string name)
        {
            App.Click(Job(name));
            // The detail page is built after the click, so waiting for DiskDetail keeps the
            // following Find from running against the home page.
            App.Until(() => App.Find<DiskDetail>("DiskDetail") != null);
            return App.Get(() => App.Find<RescoureSelectDiskDetailClone>("RescoureSelectDiskDetailClone"));
        }

        private static T Field<T>(object page, string name)
        {
            return (T)page.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
        }

        /// <summary>Per volume of the shown disk: its name, size, used text and used-bar share of the volume.</summary>
        private static string[] Volumes()
        {
            // Each row is joined as name|size|used|enabled|share. The share is the used bar's
            // width over the row width, rounded to one place: 512.00 G used on a 1.00 T volume
            // gives 0.5.
            return App.Get(() => App.Find<DiskDetail>("DiskDetail").Controls.Find("panel2", true).Select(v =>
                v.Controls.Find("lbl_Name", false)[0].Text + "|" + v.Controls.Find("lbl_Total", false)[0].Text + "|"
                + v.Controls.Find("lbl_Use", false)[0].Text + "|" + v.Enabled + "|"
                + Math.Round((double)v.Controls.Find("pictureBox1", true)[0].Width / v.Width, 1)).ToArray());
        }

        [Fact]
        public void JobClickShowsItsDiskAndTexts()
        {
            App.Start();
            OpenJob("System Mirror");
            Assert.Equal(new[] { "(D:)|1.00 T NTFS|Used: 512.00 G|True|0.5", "(E:)|838.00 G NTFS|Used: 0|True|0" }, Volumes());
            Assert.Equal("Protection Scope: disk", App.Control<Label>("lbl_Context1").Text);
            // The free edition hides the mirror drive behind the Buy link.
            Assert.Equal("Mirror Drive: disabled", App.Control<Label>("lbl_Context2").Text);
            Assert.Equal("Buy Now", App.Control<LinkLabel>("linkLabel1").Text);
            Assert.Equal("The latest cloning time: 2026-12-01 10:00", App.Control<Label>("lbl_Context3").Text);
            App.Click("linkLabel1");
            MessageForms.MessageBuyNow buy = App.Form<MessageForms.MessageBuyNow>();
            App.Click("btn_Continue");
            App.Until(() => !buy.Visible);
        }

        [Fact]
        public void VolumeDoubleClickOpensNothingHereAndResizeRebuildsTheRow()
        {
            App.Start();
            OpenJob("System Mirror");
            DiskDetail disk = App.Control<DiskDetail>("DiskDetail");
            // Both the row panel and its used label get a double click. The test needs only that
            // neither breaks the page.
            Control[] volume = App.Get(() => new[] { disk.Controls.Find("panel2", true)[0], disk.Controls.Find("lbl_Use", true)[0] });
            // The shell here cannot open a drive "D:".
            foreach (Control part in volume) App.Do(() => App.Raise(part, "OnDoubleClick", EventArgs.Empty));
            // Widening the control by 40 rebuilds the rows. The old panel is disposed, and the new
            // rows show the same texts and shares.
            App.Do(() => disk.Width += 40);
            Assert.True(volume[0].IsDisposed);
            Assert.Equal(new[] { "(D:)|1.00 T NTFS|Used: 512.00 G|True|0.5", "(E:)|838.00 G NTFS|Used: 0|True|0" }, Volumes());
        }

        [Fact]
        public void PartitionJobShowsItsVolumeAndAReservedOneDisabled()
        {
            App.Start();
            OpenJob("Data(F:)");
            // The reserved volume has no letter and its row is disabled (False). F: with 200.00 G
            // used of 931.41 G rounds to 0.2.
            Assert.Equal(new[] { "System Reserved|100.00 M NTFS|Used: 50.00 M|False|0.5", "(F:)|931.41 G NTFS|Used: 200.00 G|True|0.2" }, Volumes());
            Assert.Equal("Protection Scope: partition", App.Control<Label>("lbl_Context1").Text);
        }

        [Fact]
        public void FreeEditionGatesTheMirrorActions()
        {
            App.Start();
            OpenJob("System Mirror");
            foreach (string link in new[] { "link_MirrorNow", "link_MirrorSetting", "link_ViewVersion" })
            {
                App.Click(link);
                // Each gated link shows the same upgrade text. After OK only the main window is
                // open, and the three stored versions stay as they were.
                Assert.Equal(App.Text(1, "Clone_Advanced_Upgrade"), App.Answer(DialogResult.OK));
                App.Control<DiskDetail>("DiskDetail");
                Assert.Equal(1, App.Get(() => Application.OpenForms.Count));
            }
            Assert.Equal(3, App.Engine("ver[@task=1]").Length);
        }

        [Fact]
        public void DeleteRemovesTheJobOnYesOnly()
        {
            App.Start();
            OpenJob("Data(F:)");
            // The job button's first child is its close control.
            Control close = App.Get(() => Job("Data(F:)").Controls[0]);
            App.Click(close);
            // No keeps the job and its detail page. Only Yes removes task 2 from the engine and
            // returns to the home page.
            Assert.Equal(App.Text(1, "Disk_Task_Deltet"), App.Answer(DialogResult.No));
            App.Control<DiskDetail>("DiskDetail");
            App.Click(close);
            App.Answer(DialogResult.Yes);
            App.Until(() => !App.Jobs().Contains("Data(F:)"), false);
            App.Control<LinkLabel>("link_CloneDrive");
            Assert.Empty(App.Engine("task[num=2]"));
        }

        [Fact]
        public void DeleteOfAJobTheEngineNoLongerHasShowsItsErrorAndKeepsTheList()
        {
            App.Start();
            // Changing the stored task number from 2 to 9 after start makes the delete ask the
            // engine for a job it no longer has.
            System.IO.File.WriteAllText(AxEasyUI.StateFile, System.IO.File.ReadAllText(AxEasyUI.StateFile).Replace("<num>2</num>", "<num>9</num>"));
            App.Click(App.Get(() => Job("Data(F:)").Controls[0]));
            App.Answer(DialogResult.Yes);
            Assert.Equal("The clone job does not exist.", App.Answer(DialogResult.OK));
            // After the error the list still shows all three jobs.
            Assert.Equal(3, App.Jobs().Length);
        }

        [Fact]
        public void BehindTheGateHistoryListsAndFiltersTheVersions()
        {
            App.Start();
            RescoureSelectDiskDetailClone page = OpenJob("System Mirror");
            // What View history opens once the gate lets it through.
            App.Window.BeginInvoke(new Action(() =>
            {
                RescoureSelectDiskDetailClone.gotoDiskDetail = 0;
                new ViewHistoryVersion(Field<string>(page, "strXml"), Field<string>(page, "diskID"), Field<int>(page, "VolumeNumber"),
                    Field<string>(page, "cloneDiskName"), Field<CloneDetail>(page, "cloneDetail")).ShowDialog();
            }));
            ViewHistoryVersion history = App.Form<ViewHistoryVersion>();
            // Three versions are listed at first. Clicking volume E narrows both the rows and the
            // link controls to one.
            App.Until(() => history.listViewEx1.Items.Count == 3);
            Assert.Equal(@"D:\DALNETOR\Mirror\v1", App.Get(() => history.listViewEx1.Controls.OfType<LinkLabel>().First().Tag));
            Assert.Equal("2026-11-28 10:00", App.Get(() => history.listViewEx1.Items[0].Text));

            Control volumeE = App.Get(() => history.Controls.Find("panel2", true).Single(p => "E".Equals(p.Tag)));
            App.Click(volumeE);
            App.Until(() => history.listViewEx1.Items.Count == 1 && history.listViewEx1.Controls.Count == 1);
            Assert.Equal(@"DALNETOR\Mirror\v3", App.Get(() => history.listViewEx1.Items[0].SubItems[1].Text));

            App.Click(App.Get(() => history.Controls.Find("btn_Save", true)[0]));
            App.Until(() => !history.Visible);
            // Once Save has closed the dialog, the engine's private NotifyEvent must hold no
            // handler targeting it, so the closed dialog gets no further engine events.
            Delegate notify = (Delegate)typeof(AxEasyUI).GetField("NotifyEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LoadMain.efbComOcx);
            Assert.DoesNotContain(notify.GetInvocationList(), d => d.Target is ViewHistoryVersion);
        }

        [Fact]
        public void BehindTheGateSettingsAreStoredAndMirrorNowAddsAVersion()
        {
            App.Start();
            RescoureSelectDiskDetailClone page = OpenJob("System Mirror");
            App.Window.BeginInvoke(new Action(() => new MirrorCloneSetting(Field<CloneDetail>(page, "cloneDetail")).ShowDialog()));
            MirrorCloneSetting settings = App.Form<MirrorCloneSetting>();
            CheckBox quick = App.Control<CheckBox>("Mirror_Setting_Quick");
            Assert.True(App.Control<CheckBox>("Mirror_Setting_Mirror").Checked);
            Assert.False(quick.Checked);
            App.Do(() => quick.Checked = true);
            App.Click("btn_OK");
            // Ticking quick and pressing OK stores quick 1 on task 1 in the engine.
            App.Until(() => App.Engine("task[num=1]/quick")[0] == "1", false);

            // What Mirror Now opens once the gate lets it through.
            SplitContainer split = Field<SplitContainer>(page, "panlControl");
            // A progress control for task 1 in the right panel runs a mirror pass. It ends with a
            // fourth version whose vol is D.
            App.Do(() =>
            {
                split.Panel2.Controls.Clear();
                split.Panel2.Controls.Add(new CloneProgressControl(split, 1));
            });
            App.RunEnds();
            App.Until(() => App.Engine("ver[@task=1]").Length == 4, false);
            Assert.Equal(new[] { "D" }, App.Engine("ver[@task=1][4]/vol"));
        }
    }
}
