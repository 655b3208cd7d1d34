/*
 * Drives the clone and mirror-clone wizards from start to end. Each test starts the window, opens
 * a wizard by its link, picks disks with Choose and steps through Next and Start. It then checks
 * the page labels, the answered message boxes, the job list and the engine state, which is queried
 * by paths such as task[num=4]/mirror.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DALNETOR.Tests
{
    public class CloneTests : AppTests
    {
        /// <summary>Picks the disks in the selector of the open wizard page (index -1: none).</summary>
        private static void Choose(int source, int destination)
        {
            ListBox src = App.Disks();
            ListBox dst = App.Control<ListBox>("lst_Destination");
            // Both indexes are set in one UI-thread call, so the two lists change together before
            // Next is clicked.
            App.Do(() =>
            {
                src.SelectedIndex = source;
                dst.SelectedIndex = destination;
            });
        }

        [Fact]
        public void CloneDriveRunsToTheEndAndListsTheNewJob()
        {
            App.Start();
            App.Click("link_CloneDrive");
            // Source index 0 and destination index 3 are shown as Disk 1 (System) and Disk 4 (USB)
            // on the summary page.
            Choose(0, 3);
            App.Click("Btn_Next");
            Assert.Equal("Source: Disk 1 (System) (465.76 G)", App.Control<Label>("lbl_Source").Text);
            Assert.Equal("Destination: Disk 4 (USB) (29.80 G)", App.Control<Label>("lbl_Destination").Text);
            App.Click("Btn_Start");
            App.RunEnds();
            // The new job reaches the list later, so the test waits for it. The clone wizard
            // stores the job as task 4 with mirror 0, while the mirror wizard below stores mirror
            // 1.
            App.Until(() => App.Jobs().Contains("Disk 4 (USB)"), false);
            Assert.Equal(new[] { "0" }, App.Engine("task[num=4]/mirror"));
            App.Click("Btn_Home");
            App.Control<LinkLabel>("link_CloneDrive");
        }

        [Fact]
        public void MirrorCloneRunsToTheEndAsAMirrorJob()
        {
            App.Start();
            App.Click("link_MirrorClone");
            App.Click("Btn_Next");
            Assert.Equal(App.Text(1, "SyncClone_Title_Node5"), App.Control<Label>("lbl_main").Text);
            // Previous comes back to the mirror page, whose Next opens the disk choice again.
            App.Click("Btn_Previous");
            App.Control<Label>("lbl_Title");
            App.Click("Btn_Next");
            Choose(0, 3);
            App.Click("Btn_Next");
            App.Click("Btn_Start");
            App.RunEnds();
            App.Until(() => App.Jobs().Contains("Disk 4 (USB)"), false);
            Assert.Equal(new[] { "1" }, App.Engine("task[num=4]/mirror"));
        }

        [Fact]
        public void UnfinishedChoiceShowsTheSelectorErrorAndStays()
        {
            App.Start();
            App.Click("link_CloneDrive");
            // Index -1 leaves the destination unselected, which gives the first error. The same
            // index in both lists then gives the second.
            Choose(0, -1);
            App.Click("Btn_Next");
            Assert.Equal("Please select the destination disk.", App.Answer(DialogResult.OK));
            Choose(1, 1);
            App.Click("Btn_Next");
            Assert.Equal("The destination disk cannot be the source disk.", App.Answer(DialogResult.OK));
            App.Control<ListBox>("lst_Source");
            // No summary label exists, so the wizard is still on the selector page.
            Assert.Null(App.Get(() => App.Find<Label>("lbl_Source")));
        }

        [Fact]
        public void EngineWithoutDisksShowsItsErrorOnceAndClosesTheWait()
        {
            App.Start(App.NoDisks());
            App.Click("link_CloneDrive");
            App.ErrorShownOnce("CloneDrive");
        }

        [Fact]
        public void DestinationInUseIsClearedOnlyOnYes()
        {
            App.Start();
            App.Click("link_CloneDrive");
            Choose(0, 2);
            App.Click("Btn_Next");
            // Destination index 2 holds a volume that a job already uses, so Next asks first. No
            // keeps the selector page and all three engine tasks.
            Assert.Equal(App.Text(2, "Clone_JS_SystemStruct_Format"), App.Answer(DialogResult.No));
            App.Control<ListBox>("lst_Source");
            Assert.Equal(3, App.Engine("task").Length);

            App.Click("Btn_Next");
            App.Answer(DialogResult.Yes);
            App.Control<Label>("lbl_Source");
            // Yes goes on to the summary page and removes the partition job, task 2, which leaves
            // two jobs.
            App.Until(() => !App.Jobs().Contains("Data(F:)"), false);
            Assert.Equal(2, App.Jobs().Length);
            Assert.Empty(App.Engine("task[num=2]"));
        }
    }
}
