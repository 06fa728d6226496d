/*
 * Drives FormSetup's tabs the way a user does (focusing cells, typing into edit controls, picking
 * from the grids' floating combo boxes), then checks the bytes in ShareData.DataList and that
 * LoadConfig shows them again. The constructor switches the menus to English, fills DataList with
 * 0xFF and reloads the form, so each test starts from the same blank memory. All control access
 * goes through Ui.Do or Ui.Run, because the form lives on the main window's thread. Private
 * controls are reached by field name through reflection.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace T650UV.Tests
{
    // Editing the six tabs of FormSetup as FormMain holds it, the way a user does.
    public class EditingTests
    {
        /// <summary>
        /// DataList index of row 0's 16-byte channel record; row r's record starts at Channels +
        /// r*16, as the paste asserts show.
        /// </summary>
        private const int Channels = 0x480;
        /// <summary>
        /// Index of row 0's flag byte; row r's flag is at Flags + r.
        /// </summary>
        private const int Flags = 25217;
        private readonly FormSetup setup = Ui.Setup;
        private readonly DataGridView main;

        public EditingTests()
        {
            Ui.Click("mnuEnglish");
            // 0xFF everywhere is the blank memory; the configuration test relies on it to see the
            // hold time shown as OFF.
            for (int i = 0; i < ShareData.DataList.Length; i++)
                ShareData.DataList[i] = 0xFF;
            Reload();
            main = Control<DataGridView>("dgvMain");
        }

        private T Control<T>(string name)
        {
            return Ui.Field<T>(setup, name);
        }

        private void Reload()
        {
            Ui.Do(() => setup.LoadConfig());
        }

        private void ShowTab(string tab)
        {
            TabControl tabs = Control<TabControl>("tabControl");
            TabPage page = Control<TabPage>(tab);
            Ui.Do(() => tabs.SelectedTab = page);
        }

        private static string Text(DataGridView grid, int col, int row)
        {
            // Convert.ToString turns a null cell value into an empty string, which is how an empty
            // channel row reads.
            return (string)Ui.Run(() => Convert.ToString(grid[col, row].Value));
        }

        private static byte[] Bytes(int at, int count)
        {
            // Takes count bytes from index at; fewer come back if the range runs past the end.
            return ShareData.DataList.Skip(at).Take(count).ToArray();
        }

        private static void Select(DataGridView grid, int col, int row)
        {
            Ui.Do(() =>
            {
                grid.Focus();
                grid.CurrentCell = grid[col, row];
                // a click on a text cell leaves the focus on the grid, the cell in edit mode
                if (grid.IsCurrentCellInEditMode)
                    grid.Focus();
            });
        }

        // Selects the cell, types the text into it and ends the edit.
        private static void Type(DataGridView grid, int col, int row, string text)
        {
            Select(grid, col, row);
            Ui.Do(() =>
            {
                // If the click didn't already start editing, BeginEdit tries to. A false result
                // means the cell can't be edited, which fails the test.
                Assert.True(grid.IsCurrentCellInEditMode || grid.BeginEdit(true), "the cell can't be edited");
                grid.EditingControl.Text = text;
                // Commits the value; the asserts after each Type read DataList straight away, so
                // the value must be stored by then.
                grid.EndEdit();
            });
        }

        // Selects the cell, which shows the grid's floating combo box, and picks the item.
        private void Pick(DataGridView grid, string combo, int col, int row, string item)
        {
            ComboBox floating = Control<ComboBox>(combo);
            // moves off the cell first, so that coming back to it shows its combo box again
            if (grid.RowCount > 1)
                Select(grid, col, row == 0 ? 1 : 0);
            else
                Select(grid, col == 0 ? 1 : 0, 0);
            Select(grid, col, row);
            Ui.Do(() =>
            {
                // Fails if selecting the cell did not bring up the named combo box.
                Assert.True(floating.Visible);
                floating.SelectedItem = item;
            });
        }

        [Fact]
        public void ChannelColumnsAreSaved()
        {
            ShowTab("tabChannel");
            // 145.5 MHz is stored as 14550000, big-endian 00 DE 03 F0, in both the RX and TX
            // fields, and the rest of the record takes a new channel's defaults.
            Type(main, 0, 0, "145.5");
            Assert.Equal(0x9E, ShareData.DataList[Flags]);
            Assert.Equal(new byte[] { 0x00, 0xDE, 0x03, 0xF0, 0x00, 0xDE, 0x03, 0xF0, 0, 0, 0, 0, 2, 0x21 }, Bytes(Channels, 14));

            // 600 MHz comes back as 520.00000; 52000000 is 03 19 75 00, stored in row 1's record
            // at Channels + 16.
            Type(main, 0, 1, "600");
            Assert.Equal("520.00000", Text(main, 0, 1));
            Assert.Equal(new byte[] { 0x03, 0x19, 0x75, 0x00 }, Bytes(Channels + 16, 4));

            Type(main, 1, 0, "146.1");
            Type(main, 8, 0, "HOME");
            // TX 146.1 becomes 14610000, which is 00 DE EE 50. Picking Low turns record byte 12
            // from 2 to 0.
            Pick(main, "cmb_Main", 4, 0, "Low");
            Assert.Equal(new byte[] { 0x00, 0xDE, 0xEE, 0x50 }, Bytes(Channels + 4, 4));
            Assert.Equal(0, ShareData.DataList[Channels + 12]);

            // Reloading from DataList shows the values round-trip and were not held only in the
            // grid.
            Reload();
            Assert.Equal("146.10000", Text(main, 1, 0));
            Assert.Equal("HOME", Text(main, 8, 0));
            Assert.Equal("Low", Text(main, 4, 0));
        }

        [Fact]
        public void EditMenuCopiesCutsPastesAndClearsRows()
        {
            ShowTab("tabChannel");
            Type(main, 0, 0, "145.5");
            Type(main, 8, 0, "A");
            byte[] channel = Bytes(Channels, 16);

            Select(main, 0, 0);
            // Copy carries the whole row: its 16 record bytes, its flag byte and its name cell all
            // reach row 2.
            Ui.Click("mnuCopy");
            Select(main, 0, 2);
            Ui.Click("mnuPaste");
            Assert.Equal(channel, Bytes(Channels + 2 * 16, 16));
            Assert.Equal(0x9E, ShareData.DataList[Flags + 2]);
            Assert.Equal("A", Text(main, 8, 2));

            Select(main, 0, 2);
            // Cut empties row 2: its flag drops to 0 and its RX cell shows blank, while pasting to
            // row 4 still gets the copied bytes.
            Ui.Click("mnuCut");
            Select(main, 0, 4);
            Ui.Click("mnuPaste");
            Assert.Equal(channel, Bytes(Channels + 4 * 16, 16));
            Assert.Equal(0, ShareData.DataList[Flags + 2]);
            Assert.Equal("", Text(main, 0, 2));

            Select(main, 0, 4);
            // Clear leaves row 4 showing 145.93750 (14593750 = 00 DE AE D6) rather than an empty
            // cell.
            Ui.Click("mnuClear");
            Assert.Equal("145.93750", Text(main, 0, 4));
            Assert.Equal(new byte[] { 0x00, 0xDE, 0xAE, 0xD6 }, Bytes(Channels + 4 * 16, 4));
        }

        [Fact]
        public void ConfigurationSettingsAndPasswordsAreSaved()
        {
            ShowTab("tabConfiguration");
            DataGridView left = Control<DataGridView>("dgvConfigurationLeft");
            DataGridView right = Control<DataGridView>("dgvConfigurationRight");
            Assert.Equal("OFF", Text(right, 0, 8)); // blank memory: the hold time is past its range, off
            Pick(left, "cmb_ConfigurationLeft", 0, 2, "ENGLISH");
            Pick(right, "cmb_ConfigurationRight", 0, 0, "RPT Mode");
            // The two password cells end up as ASCII digits: "123456" at indexes 930-935 and "42"
            // at 936-937, with 938 left at 0xFF.
            Type(right, 0, 13, "123456");
            Type(right, 0, 14, "42");
            Assert.Equal(1, ShareData.DataList[982]);
            Assert.Equal(1, ShareData.DataList[981]);
            Assert.Equal(new byte[] { 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x34, 0x32, 0xFF }, Bytes(930, 9));

            Reload();
            Assert.Equal("ENGLISH", Text(left, 0, 2));
            Assert.Equal("RPT Mode", Text(right, 0, 0));
            Assert.Equal("42", Text(right, 0, 14));
        }

        [Fact]
        public void VfoModeChannelAndFrequencyAreSaved()
        {
            ShowTab("tabVFO");
            DataGridView mode = Control<DataGridView>("dgvVFOMode");
            DataGridView channel = Control<DataGridView>("dgvVFOCh");
            DataGridView vfo = Control<DataGridView>("dgvVFOSetting");
            Pick(mode, "cmb_VFOMode", 0, 0, "CH");
            Pick(channel, "cmb_VFOCh", 0, 0, "CH-005");
            // 438.5 MHz becomes 43850000, or 02 9D 19 10, at index 1024. CH-005 is stored as the
            // two-byte number 5 at 969.
            Type(vfo, 0, 0, "438.5");
            Assert.Equal(1, ShareData.DataList[964]);
            Assert.Equal(new byte[] { 0, 5 }, Bytes(969, 2));
            Assert.Equal(new byte[] { 0x02, 0x9D, 0x19, 0x10 }, Bytes(1024, 4));

            Reload();
            Assert.Equal("CH", Text(mode, 0, 0));
            Assert.Equal("CH-005", Text(channel, 0, 0));
            Assert.Equal("438.50000", Text(vfo, 0, 0));
        }

        [Fact]
        public void KeysAndDeviceCodeAreSaved()
        {
            ShowTab("tabKey");
            ComboBox pf1 = Control<ComboBox>("cmbPF1DEFI");
            ComboBox pf3 = Control<ComboBox>("cmbPF3DEFI");
            TextBox code = Control<TextBox>("txtDeviceSn");
            TextBox display = Control<TextBox>("txtDisplayEdit");
            // Focus moves off each text box after its text changes, as a user tabbing out would;
            // the asserts expect the text to be stored by then.
            Ui.Do(() =>
            {
                pf1.SelectedItem = "Vice-Fre TX";
                pf3.SelectedItem = "Alarm";
                code.Focus();
                code.Text = "12345";
                // the display text box is hidden; shown here to be edited as a user would
                display.Visible = true;
                display.Focus();
                display.Text = "ABCDEFGHIJKLMNOP";
                pf1.Focus();
            });
            // The PF1 and PF3 choices land at 961 and 962 as 1 and 3.
            Assert.Equal(new byte[] { 1, 3 }, Bytes(961, 2));
            // The device code is stored one digit per byte, followed by 0x0F.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 0x0F }, Bytes(946, 6));
            // all 16 bytes of the display text, and not the byte after it
            Assert.Equal("ABCDEFGHIJKLMNOP", System.Text.Encoding.ASCII.GetString(Bytes(897, 16)));
            Assert.Equal(0xFF, ShareData.DataList[913]);

            Reload();
            Assert.Equal("12345", (string)Ui.Run(() => code.Text));
            Assert.Equal("Alarm", (string)Ui.Run(() => pf3.Text));
        }

        [Fact]
        public void ScanGroupAndItsRangeAreSaved()
        {
            ShowTab("tabScan");
            ComboBox from = Control<ComboBox>("cmbCHFrom2");
            ComboBox to = Control<ComboBox>("cmbCHTo2");
            // The range combo boxes may still be empty when the tab appears, so this polls up to
            // 100 times at 50 ms before choosing.
            for (int i = 0; i < 100 && (int)Ui.Run(() => to.Items.Count) == 0; i++)
                Thread.Sleep(50);
            Ui.Do(() =>
            {
                Ui.Field<RadioButton>(setup, "rdbScanA3").Checked = true;
                from.SelectedItem = "CH-010";
                to.SelectedItem = "CH-300";
            });
            // Group A3 stores 3 at 993. The range goes in as big-endian 16-bit numbers at indexes
            // 4-7: 10 = 00 0A and 300 = 01 2C.
            Assert.Equal(3, ShareData.DataList[993]);
            Assert.Equal(new byte[] { 0, 10, 1, 44 }, Bytes(4, 4));

            Reload();
            Assert.Equal("CH-010", (string)Ui.Run(() => from.Text));
            Assert.Equal("CH-300", (string)Ui.Run(() => to.Text));
        }

        [Fact]
        public void CallCodeNameAndGroupAreSaved()
        {
            ShowTab("tabCall");
            DataGridView call = Control<DataGridView>("dgvCall");
            ComboBox group = Control<ComboBox>("cmbCurrentGroup");
            Type(call, 0, 1, "123");
            Type(call, 1, 1, "AB");
            Ui.Do(() => group.SelectedItem = "5");
            // Row 1's code starts at 128 + 6: one digit per byte, with 0xFF filling the rest.
            Assert.Equal(new byte[] { 1, 2, 3, 0xFF, 0xFF, 0xFF }, Bytes(128 + 6, 6));
            // Group "5" is stored as 4, one less than the shown number.
            Assert.Equal(4, ShareData.DataList[1002]);

            Reload();
            Assert.Equal("123", Text(call, 0, 1));
            Assert.Equal("AB", Text(call, 1, 1));
            Assert.Equal("5", (string)Ui.Run(() => group.Text));
        }
    }
}
