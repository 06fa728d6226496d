/*
 * Checks the program at start-up: FormMain hosts FormSetup as a visible MDI child with six tabs,
 * and the language menus relabel columns, tabs and menus. The port dialog stores a port only once
 * one is checked, and each frame ShareData builds passes CheckSum until one byte changes.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace T650UV.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowHoldsFormSetupWithSixTabs()
        {
            FormSetup setup = Ui.Setup;
            TabControl tabs = Ui.Field<TabControl>(setup, "tabControl");
            Assert.True((bool)Ui.Run(() => setup.Visible && setup.MdiParent == Ui.Main));
            Assert.Equal(6, (int)Ui.Run(() => tabs.TabPages.Count));
        }

        [Fact]
        public void LanguageMenuRelabelsFormSetup()
        {
            FormSetup setup = Ui.Setup;
            DataGridViewColumn rx = Ui.Field<DataGridViewColumn>(setup, "colRxFreq");
            TabPage channels = Ui.Field<TabPage>(setup, "tabChannel");
            ToolStripMenuItem read = Ui.Field<ToolStripMenuItem>(Ui.Main, "mnuRead");

            Ui.Click("mnuEnglish");
            Assert.Equal("RX Freq", (string)Ui.Run(() => rx.HeaderText));
            Assert.Equal("Main Memory Group", (string)Ui.Run(() => channels.Text));
            Assert.Equal("Read", (string)Ui.Run(() => read.Text));

            // mnuChinese must set ShareData.English back to false and restore the Chinese labels.
            Ui.Click("mnuChinese");
            Assert.False(ShareData.English);
            Assert.Equal("接收频率", (string)Ui.Run(() => rx.HeaderText));
            Assert.Equal("主信道组", (string)Ui.Run(() => channels.Text));
        }

        [Fact]
        public void PortChoiceIsStoredOnlyWhenOnePortIsChecked()
        {
            string ini = ShareData.GetIniPath();
            // Deletes Setup.ini, so any file found later can only come from the OK click.
            File.Delete(ini);
            ShareData.CommPort = "COM3";
            ShareData.English = false;

            FormCom com = OpenPortDialog();
            Button ok = Ui.Field<Button>(com, "btnOk");
            Ui.Do(() =>
            {
                foreach (Control c in com.Controls)
                    if (c is RadioButton) ((RadioButton)c).Checked = false;
            });
            // Uses BeginInvoke because the click opens a modal message box, which would block
            // Invoke until it closed.
            Ui.Start(() => ok.PerformClick());
            Assert.Equal("请选择端口", Ui.CloseMessage());
            // With no radio button checked, the warning shows and neither CommPort nor the ini
            // file changes.
            Assert.Equal("COM3", ShareData.CommPort);
            Assert.False(File.Exists(ini));

            Ui.Do(() =>
            {
                Ui.Field<RadioButton>(com, "rbnCOM1").Checked = true;
                // A plain Do is enough here: with a port checked, the dialog closes without a
                // message box.
                ok.PerformClick();
            });
            Assert.False((bool)Ui.Run(() => com.Visible));
            Assert.Equal("COM1", ShareData.CommPort);
            Assert.Equal("COM1", new IniFile(ini).IniReadValue("Setup", "ComPort"));
            File.Delete(ini);
        }

        private static FormCom OpenPortDialog()
        {
            ToolStripMenuItem port = Ui.Field<ToolStripMenuItem>(Ui.Main, "mnuPort");
            Ui.Start(() => port.PerformClick());
            return (FormCom)Ui.WaitForm("FormCom");
        }

        [Fact]
        public void FramesPassCheckSumUntilOneByteChanges()
        {
            byte[][] frames =
            {
                ShareData.MakeHandshake(),
                ShareData.MakeRead(0x0480, 64),
                ShareData.MakeWrite(0x0480, new byte[] { 1, 2, 3 }),
                ShareData.MakeClose()
            };
            foreach (byte[] frame in frames)
            {
                Assert.True(ShareData.CheckSum(frame));
                // Flipping bit 4 of the command byte shifts the sum by 16, so the stored last byte
                // no longer matches.
                frame[1] ^= 0x10;
                Assert.False(ShareData.CheckSum(frame));
            }
        }
    }
}
