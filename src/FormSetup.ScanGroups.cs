/*
 * Handles the scan-group part of the setup form: ten pairs of from/to channel combo boxes, a scan
 * radio button, a current-group selector and a display text box each pass their value on through
 * SaveScanChannel, SaveScan, SaveName or a direct store into ShareData.DataList. Selecting tab
 * index 4 starts timerInit. Its single tick fills the channel combos with CH-001 to CH-999 on
 * first use, then loads each group's range from the first 40 bytes of ShareData.DataList through
 * GetChannel. Combo index and channel number differ by one, so the list fill and the save handlers
 * must keep that offset in step.
 */
using System;
using System.Windows.Forms;

namespace T650UV
{
    public partial class FormSetup : Form
    {
        private void rdbScanB10_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button losing its check as well as the one gaining it,
            // so saving only when Checked skips the write on deselection.
            if (rdbScanB10.Checked)
            {
                SaveScan(10, 2);
            }
        }

        /// <summary>
        /// Each from/to handler adds one to the zero-based combo index to get a channel number
        /// (index 0 is CH-001, index 41 is CH-042). It passes the zero-based group number, 0 for
        /// group 1, and 1 for the From end or 2 for the To end.
        /// </summary>
        private void cmbCHFrom1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHFrom1.SelectedIndex + 1), 0, 1);
        }

        private void cmbCHTo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHTo1.SelectedIndex + 1), 0, 2);
        }

        private void cmbCHFrom2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHFrom2.SelectedIndex + 1), 1, 1);
        }

        private void cmbCHTo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHTo2.SelectedIndex + 1), 1, 2);
        }

        private void cmbCHFrom3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHFrom3.SelectedIndex + 1), 2, 1);
        }

        private void cmbCHTo3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHTo3.SelectedIndex + 1), 2, 2);
        }
        private void cmbCHFrom4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHFrom4.SelectedIndex + 1), 3, 1);
        }

        private void cmbCHTo4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHTo4.SelectedIndex + 1), 3, 2);
        }
        private void cmbCHFrom5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHFrom5.SelectedIndex + 1), 4, 1);
        }

        private void cmbCHTo5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHTo5.SelectedIndex + 1), 4, 2);
        }
        private void cmbCHFrom6_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHFrom6.SelectedIndex + 1), 5, 1);
        }

        private void cmbCHTo6_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHTo6.SelectedIndex + 1), 5, 2);
        }
        private void cmbCHFrom7_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHFrom7.SelectedIndex + 1), 6, 1);
        }

        private void cmbCHTo7_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHTo7.SelectedIndex + 1), 6, 2);
        }
        private void cmbCHFrom8_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHFrom8.SelectedIndex + 1), 7, 1);
        }

        private void cmbCHTo8_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHTo8.SelectedIndex + 1), 7, 2);
        }
        private void cmbCHFrom9_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHFrom9.SelectedIndex + 1), 8, 1);
        }

        private void cmbCHTo9_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHTo9.SelectedIndex + 1), 8, 2);
        }
        /// <summary>
        /// Group 10 uses group number 9, the last of the ten pairs that timerInit_Tick reads, at
        /// bytes 36 to 39.
        /// </summary>
        private void cmbCHFrom10_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHFrom10.SelectedIndex + 1), 9, 1);
        }

        private void cmbCHTo10_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveScanChannel((UInt16)(cmbCHTo10.SelectedIndex + 1), 9, 2);
        }

        private void cmbCurrentGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the zero-based group index as a byte at position 1002 of the shared data,
            // outside the 40 bytes the channel loop reads.
            ShareData.DataList[1002] = Byte.Parse(cmbCurrentGroup.SelectedIndex.ToString());
        }

        private void txtDisplayEdit_Leave(object sender, EventArgs e)
        {
            // Saves when focus leaves rather than on each keystroke, with surrounding whitespace
            // trimmed before SaveName receives it.
            SaveName(0, 0, txtDisplayEdit.Text.Trim(), 2);
        }

        private void timerInit_Tick(object sender, EventArgs e)
        {
            // Disabled first so each activation runs only one tick;
            // tabControl_SelectedIndexChanged re-arms it each time tab 4 is selected.
            timerInit.Enabled = false;
            string str = "";
            int i;
            int j;

            // The lists are built only while both group-1 combos are empty, so later visits to the
            // tab skip the fill and only refresh the selections; the non-short-circuit & evaluates
            // both counts.
            if (cmbCHFrom1.Items.Count <= 0 & cmbCHTo1.Items.Count <= 0)
            {
                for (i = 1; i <= 999; i++)
                {
                    // D3 pads to three digits, so 7 becomes CH-007; item k of every list therefore
                    // shows channel k+1, matching the +1 in the change handlers.
                    str = string.Format("CH-{0:D3}", i);
                    cmbCHFrom1.Items.Add(str);
                    cmbCHTo1.Items.Add(str);
                    cmbCHFrom2.Items.Add(str);
                    cmbCHTo2.Items.Add(str);
                    cmbCHFrom3.Items.Add(str);
                    cmbCHTo3.Items.Add(str);
                    cmbCHFrom4.Items.Add(str);
                    cmbCHTo4.Items.Add(str);
                    cmbCHFrom5.Items.Add(str);
                    cmbCHTo5.Items.Add(str);
                    cmbCHFrom6.Items.Add(str);
                    cmbCHTo6.Items.Add(str);
                    cmbCHFrom7.Items.Add(str);
                    cmbCHTo7.Items.Add(str);
                    cmbCHFrom8.Items.Add(str);
                    cmbCHTo8.Items.Add(str);
                    cmbCHFrom9.Items.Add(str);
                    cmbCHTo9.Items.Add(str);
                    cmbCHFrom10.Items.Add(str);
                    cmbCHTo10.Items.Add(str);
                }
            }

            // j is the group being loaded and advances once per four bytes.
            j = 0;
            // i takes the values 0, 4, ..., 36, giving ten passes. Each group owns four bytes, two
            // for its From channel and two for its To channel, so group 3 (j = 2) reads bytes 8
            // and 9, then 10 and 11.
            for (i = 0; i <= 38; i = i + 4)
            {
                switch (j)
                {
                    case 0:
                        // The text from GetChannel is assigned to Text rather than to
                        // SelectedIndex.
                        cmbCHFrom1.Text = GetChannel(ShareData.DataList[i], ShareData.DataList[i + 1]);
                        cmbCHTo1.Text = GetChannel(ShareData.DataList[i + 2], ShareData.DataList[i + 3]);
                        break;
                    case 1:
                        cmbCHFrom2.Text = GetChannel(ShareData.DataList[i], ShareData.DataList[i + 1]);
                        cmbCHTo2.Text = GetChannel(ShareData.DataList[i + 2], ShareData.DataList[i + 3]);
                        break;
                    case 2:
                        cmbCHFrom3.Text = GetChannel(ShareData.DataList[i], ShareData.DataList[i + 1]);
                        cmbCHTo3.Text = GetChannel(ShareData.DataList[i + 2], ShareData.DataList[i + 3]);
                        break;
                    case 3:
                        cmbCHFrom4.Text = GetChannel(ShareData.DataList[i], ShareData.DataList[i + 1]);
                        cmbCHTo4.Text = GetChannel(ShareData.DataList[i + 2], ShareData.DataList[i + 3]);
                        break;
                    case 4:
                        cmbCHFrom5.Text = GetChannel(ShareData.DataList[i], ShareData.DataList[i + 1]);
                        cmbCHTo5.Text = GetChannel(ShareData.DataList[i + 2], ShareData.DataList[i + 3]);
                        break;
                    case 5:
                        cmbCHFrom6.Text = GetChannel(ShareData.DataList[i], ShareData.DataList[i + 1]);
                        cmbCHTo6.Text = GetChannel(ShareData.DataList[i + 2], ShareData.DataList[i + 3]);
                        break;
                    case 6:
                        cmbCHFrom7.Text = GetChannel(ShareData.DataList[i], ShareData.DataList[i + 1]);
                        cmbCHTo7.Text = GetChannel(ShareData.DataList[i + 2], ShareData.DataList[i + 3]);
                        break;
                    case 7:
                        cmbCHFrom8.Text = GetChannel(ShareData.DataList[i], ShareData.DataList[i + 1]);
                        cmbCHTo8.Text = GetChannel(ShareData.DataList[i + 2], ShareData.DataList[i + 3]);
                        break;
                    case 8:
                        cmbCHFrom9.Text = GetChannel(ShareData.DataList[i], ShareData.DataList[i + 1]);
                        cmbCHTo9.Text = GetChannel(ShareData.DataList[i + 2], ShareData.DataList[i + 3]);
                        break;
                    case 9:
                        cmbCHFrom10.Text = GetChannel(ShareData.DataList[i], ShareData.DataList[i + 1]);
                        cmbCHTo10.Text = GetChannel(ShareData.DataList[i + 2], ShareData.DataList[i + 3]);
                        break;
                }
                j++;
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loading starts only when tab index 4 becomes selected; other tabs leave the timer
            // off.
            if (tabControl.SelectedIndex == 4)
            {
                timerInit.Enabled = true;
            }
        }

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer,
            // and only if the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form then releases its own resources.
            base.Dispose(disposing);
        }
    }
}
