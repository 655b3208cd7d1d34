/*
 * Opens each entry of the banner's menu and checks the dialogs it shows: about, clone settings,
 * registration and buy now. Entry reaches the drop-down items of the first item on the banner's
 * menu strip. CloseByItsImage clicks a dialog's close image and waits until the dialog is hidden.
 * The settings test writes Config.ini before the first start and restarts the window to check that
 * saved values are read back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DALNETOR.MessageForms;
using DALNETOR.UserControlTools;
using Wi;
using Xunit;

namespace DALNETOR.Tests
{
    public class MenuTests : AppTests
    {
        private static ToolStripItem Entry(int index)
        {
            return App.Get(() => ((ToolStripMenuItem)((MenuStrip)App.Window.Controls["panel2"].Controls[2]).Items[0]).DropDownItems[index]);
        }

        private static void CloseByItsImage<T>() where T : Form
        {
            T dialog = App.Form<T>();
            App.Click("lbl_CloseImage");
            App.Until(() => !dialog.Visible);
        }

        [Fact]
        public void MenuEntriesOpenTheirDialogs()
        {
            App.Start();
            // Entry 6 is neither shown nor enabled.
            Assert.False(App.Get(() => Entry(6).Available || Entry(6).Enabled));
            App.Click(Entry(0));
            App.Form<AboutForm>();
            Assert.Equal("DALNETOR", App.Control<Label>("ABOUT_PRODUCT_NAME").Text);
            Assert.Equal("Version 9.0 (Build 1001)", App.Control<Label>("ABOUT_PRODUCT_VERSIONID").Text);
            Assert.Equal("Copyright © DALNETOR. All rights reserved.", App.Control<Label>("ABOUT_PRODUCT_COPYRIGHT").Text);
            CloseByItsImage<AboutForm>();
            App.Click(Entry(1));
            // Each move over the close image swaps in a new bitmap and lets the old one go.
            Control close = App.Control<Control>("lbl_CloseImage");
            System.Drawing.Image first = App.Get(() => close.BackgroundImage);
            App.Do(() => App.Raise(close, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 2, 2, 0)));
            // Reading Width on a disposed Image throws ArgumentException, which shows that the
            // first bitmap was released.
            Assert.Throws<ArgumentException>(() => first.Width);
            CloseByItsImage<CloneSetting>();
            App.Click(Entry(5));
            CloseByItsImage<SerialNumber>();
            App.Click(Entry(7));
            CloseByItsImage<MessageBuyNow>();
        }

        [Fact]
        public void CloneSettingsAreKeptAcrossARestartAndTheFirstCharacterDecides()
        {
            Directory.CreateDirectory(App.Folder + "Config");
            // Only the first character counts: CHK_SETTING4=10 reads as checked, and a save writes
            // it back as 1.
            File.WriteAllText(App.Folder + "Config/Config.ini", "[Setting]\r\nCHK_SETTING3=0\r\nCHK_SETTING4=10\r\nCHK_SETTING6=1\r\n");
            App.Start();
            App.Click(Entry(1));
            CheckBox chk3 = App.Control<CheckBox>("chk_3"), chk4 = App.Control<CheckBox>("chk_4"), chk6 = App.Control<CheckBox>("chk_6");
            Assert.Equal("False True True", App.Get(() => chk3.Checked + " " + chk4.Checked + " " + chk6.Checked));
            App.Do(() =>
            {
                chk3.Checked = true;
                chk6.Checked = false;
            });
            App.Click("btn_Save");
            App.Until(() => !chk3.Visible);
            // Stopping and starting again makes the dialog read the saved file, not anything kept
            // in memory.
            App.Stop();

            App.Start();
            App.Click(Entry(1));
            chk3 = App.Control<CheckBox>("chk_3");
            Assert.Equal("True True False", App.Get(() => chk3.Checked + " " + App.Find<CheckBox>("chk_4").Checked + " " + App.Find<CheckBox>("chk_6").Checked));
            Assert.Contains("CHK_SETTING4=1\r\n", File.ReadAllText(App.Folder + "Config/Config.ini"));
        }

        [Fact]
        public void RegistrationNeedsNameAndSerialAndIsRefused()
        {
            App.Start();
            App.Click(Entry(5));
            SerialNumber dialog = App.Form<SerialNumber>();
            TextBox name = App.Control<TextBox>("txt_UserName"), serial = App.Control<TextBox>("txt_SN");
            Button ok = App.Control<Button>("btn_Next");
            App.Do(() => name.Text = "User");
            // OK turns on only when both the name and the serial are filled in.
            Assert.False(App.Get(() => ok.Enabled));
            App.Do(() => serial.Text = "1234-5678");
            Assert.True(App.Get(() => ok.Enabled));
            App.Click(ok);
            // The serial is refused with the registration error, the dialog stays open and the
            // product id stays 0. Quit then closes the dialog with Cancel.
            Assert.Equal(App.Text(1, "REG_ERROR_MSG2"), App.Answer(DialogResult.OK));
            Assert.True(App.Get(() => dialog.Visible));
            Assert.Equal("0", Program.registerInfo.ProductGuid);
            App.Click("btn_Quit");
            App.Until(() => !dialog.Visible);
            Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
        }

        [Fact]
        public void BuyNowOpensTheSerialDialogAndCloses()
        {
            App.Start();
            App.Click(Entry(7));
            MessageBuyNow buy = App.Form<MessageBuyNow>();
            Assert.Equal(App.Text(1, "Btn_BuyNow"), App.Control<Label>("lbl_Context").Text);
            // The serial link opens the registration dialog on top of buy now, and Quit there
            // leaves neither dialog visible.
            App.Click("link_number");
            SerialNumber serial = App.Form<SerialNumber>();
            App.Click("btn_Quit");
            App.Until(() => !serial.Visible && !buy.Visible);
        }
    }
}
