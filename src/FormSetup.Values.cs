/*
 * Turns text edited in the setup grids into bytes of the shared image ShareData.DataList, and
 * paints the grids' row headers. Most handlers parse and normalise a cell, write the normalised
 * text back so grid and bytes agree, then store it at fixed offsets: VFO blocks at 1024 and 1088,
 * 16-byte channel records and 8-byte names from the ShareData start addresses, code and serial
 * digits, and scan bytes. Multi-byte numbers are stored high byte first. Channel actions work on
 * the form's mainRow and mainColumn. CopyRow must run before PasteRow, since the two share copyRow
 * and clearRow, and a row counts as filled only while its byte at 25217 plus the row holds 158.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace T650UV
{
    public partial class FormSetup : Form
    {
        /// <summary>
        /// Normalises one edited VFO cell and stores it. col picks the block (0 gives 1024, 1 gives
        /// 1088). Row 0 is the frequency, written to the block's first four bytes, and row 1 the
        /// offset, written to the next four; any other row only has its text reformatted.
        /// </summary>
        private void JudgeValue(int row, int col, string content)
        {
            int nAddr = 0;
            if (col == 0)
                nAddr = 1024;
            if (col == 1)
                nAddr = 1088;

            // Empty input falls back to a default per block: 400.02500 for column 0 and 136.02500
            // for column 1 in row 0, and zero for the offset row.
            if (String.IsNullOrEmpty(content))
            {
                if (col == 0)
                {
                    if (row == 0)
                        content = "400.02500";
                    if (row == 1)
                        content = "0.00000";
                }
                if (col == 1)
                {
                    if (row == 0)
                        content = "136.02500";
                    if (row == 1)
                        content = "0.00000";
                }
            }
            // A lone dot cannot be parsed, so it is replaced as well; here row 0 takes 400.02500
            // in both columns.
            if (content == ".")
            {
                if (row == 0)
                    content = "400.02500";
                if (row == 1)
                    content = "0.00000";
            }
            
            double temp = 0;
            UInt32 val = 0;
            Byte[] bData = null;
            // Text that still fails to parse becomes 0, which row 0 then raises to RadioFreqLow
            // and row 1 keeps as zero.
            try
            {
                temp = double.Parse(content);
            }
            catch
            {
                temp = 0;
            }

            // The frequency is clamped into the band: a value above RadioFreqHigh becomes
            // RadioFreqHigh and one below RadioFreqLow becomes RadioFreqLow.
            if (row == 0)
            {
                if (temp > ShareData.RadioFreqHigh || temp < ShareData.RadioFreqLow)
                {
                    if (temp > ShareData.RadioFreqHigh)
                    {
                        temp = ShareData.RadioFreqHigh;
                    }
                    else
                    {
                        temp = ShareData.RadioFreqLow;
                    }
                }
            }
            // The offset is not clamped but reset: anything negative or above RadioFreqHigh
            // becomes 0.
            if (row == 1)
            {
                if (temp > ShareData.RadioFreqHigh || temp < 0)
                {
                    temp = 0;
                }
            }

            // Rounding to five decimals and writing the text back makes the grid show what is
            // stored, and the value is re-read from that text so the bytes match the display. The
            // text goes to dgvVFOSetting.CurrentCell, not to the cell at row and col, so the
            // edited cell must be the current one.
            content = string.Format("{0:F5}", temp);
            dgvVFOSetting.CurrentCell.Value = content;

            temp = double.Parse(content);

            // The value is scaled by 100000 so its five decimals become a whole number, and the
            // four bytes from BitConverter are stored reversed, which puts the high byte first on
            // a little-endian host; ClearValue below has a worked example.
            if (row == 0)
            {
                val = UInt32.Parse((temp * 100000).ToString());
                bData = BitConverter.GetBytes(val);
                ShareData.DataList[nAddr + 0] = bData[3];
                ShareData.DataList[nAddr + 1] = bData[2];
                ShareData.DataList[nAddr + 2] = bData[1];
                ShareData.DataList[nAddr + 3] = bData[0];
            }

            if (row == 1)//off freq
            {
                val = UInt32.Parse((temp * 100000).ToString());
                bData = BitConverter.GetBytes(val);
                ShareData.DataList[nAddr + 4] = bData[3];
                ShareData.DataList[nAddr + 5] = bData[2];
                ShareData.DataList[nAddr + 6] = bData[1];
                ShareData.DataList[nAddr + 7] = bData[0];
            }
        }

        /// <summary>
        /// Empties one channel row: blanks grid columns 1 to 8 and resets the row's 16-byte record,
        /// its 8-byte name and its marker byte. Column 0 is left to the caller; PasteRow blanks it
        /// itself before calling.
        /// </summary>
        private void ClearRow(int row)
        {
            int j = 0;
            int nAddr = (ShareData.cnChannelListStartH * 256 + ShareData.cnChannelListStartL) + row * 16;
            dgvMain[1, row].Value = "";
            dgvMain[2, row].Value = "";
            dgvMain[3, row].Value = "";
            dgvMain[4, row].Value = "";
            dgvMain[5, row].Value = "";
            dgvMain[6, row].Value = "";
            dgvMain[7, row].Value = "";
            dgvMain[8, row].Value = "";

            // Bytes 8 to 11 hold the two tone words that FormatValue writes, so zero here matches
            // the None encoding; every other record byte is set to 0xFF.
            for (j = 0; j < 16; j++)
            {
                if (j >= 8 && j <= 11)
                    ShareData.DataList[nAddr + j] = 0;
                else
                    ShareData.DataList[nAddr + j] = 0xFF;
            }

            nAddr = ShareData.cnChannelNameStartH * 256 + ShareData.cnChannelNameStartL + row * 8;
            for (j = 0; j < 8; j++)
            {
                ShareData.DataList[nAddr + j] = 0;
            }

            // Zero at 25217 plus the row marks the row empty; CopyRow and PasteRow accept only 158
            // there as a filled row.
            ShareData.DataList[25217 + row] = 0;
        }

        /// <summary>
        /// Resets the single field at mainRow and mainColumn to its default, updating both the grid
        /// cell and the record bytes. Columns follow the record layout: 0 and 1 frequencies, 2 and
        /// 3 tone words, 4 power, 5 to 7 flag bits in byte 13, 8 the name.
        /// </summary>
        public void ClearValue()
        {
            int j = 0;
            int nAddr = (ShareData.cnChannelListStartH * 256 + ShareData.cnChannelListStartL) + mainRow * 16;
            Byte temp = 0;
            Byte[] bData = null;
            UInt32 val = 0;
            switch (mainColumn)
            {
                // Both frequency columns get 145.9375, which is exact in binary and scales to
                // 14593750, stored as 00 DE AE D6 on a little-endian host; column 0 fills bytes 0
                // to 3 and column 1 bytes 4 to 7.
                case 0:
                    val = UInt32.Parse((145.9375 * 100000).ToString());
                    bData = BitConverter.GetBytes(val);
                    ShareData.DataList[nAddr] = bData[3];
                    ShareData.DataList[nAddr + 1] = bData[2];
                    ShareData.DataList[nAddr + 2] = bData[1];
                    ShareData.DataList[nAddr + 3] = bData[0];
                    dgvMain.CurrentCell.Value = "145.93750";
                    tabChannel.Focus();
                    break;
                case 1:
                    val = UInt32.Parse((145.9375 * 100000).ToString());
                    bData = BitConverter.GetBytes(val);
                    ShareData.DataList[nAddr + 4] = bData[3];
                    ShareData.DataList[nAddr + 5] = bData[2];
                    ShareData.DataList[nAddr + 6] = bData[1];
                    ShareData.DataList[nAddr + 7] = bData[0];
                    dgvMain.CurrentCell.Value = "145.93750";
                    tabChannel.Focus();
                    break;
                // Zero in both tone bytes is the same word FormatValue writes for the first combo
                // item, so the cell reads None.
                case 2:
                    dgvMain.CurrentCell.Value = ShareData.English ? "None" : "关";
                    ShareData.DataList[nAddr + 8] = 0;
                    ShareData.DataList[nAddr + 9] = 0;
                    cmb_Main.Visible = false;
                    break;
                case 3:
                    dgvMain.CurrentCell.Value = ShareData.English ? "None" : "关";
                    ShareData.DataList[nAddr + 10] = 0;
                    ShareData.DataList[nAddr + 11] = 0;
                    cmb_Main.Visible = false;
                    break;
                // Power takes a whole byte, and 2 is the value shown as High.
                case 4:
                    dgvMain.CurrentCell.Value = ShareData.English ? "High" : "高";
                    ShareData.DataList[nAddr + 12] = 2;
                    cmb_Main.Visible = false;
                    break;
                // Only bit 0 of byte 13 changes: masking with 0xFE and then or-ing 0x01 forces it
                // to 1 and keeps the other bits, and that state is shown as Wide.
                case 5:
                    dgvMain.CurrentCell.Value = ShareData.English ? "Wide" : "宽带";
                    temp = ShareData.DataList[nAddr + 13];
                    temp &= 0xFE;
                    ShareData.DataList[nAddr + 13] = (Byte)(temp | 0x01);
                    cmb_Main.Visible = false;
                    break;
                // Mask 0xF9 clears bits 1 and 2 of byte 13 and keeps the rest; that cleared pair
                // is what the cell shows as QT.
                case 6:
                    dgvMain.CurrentCell.Value = "QT";
                    ShareData.DataList[nAddr + 13] = (Byte)(ShareData.DataList[nAddr + 13] & 0xF9);
                    cmb_Main.Visible = false;
                    break;
                // Bit 5 (0x20) of byte 13 is forced on and shown as ON; the mask-then-or leaves
                // the other bits alone.
                case 7:
                    dgvMain.CurrentCell.Value = ShareData.English ? "ON" : "开";
                    temp = ShareData.DataList[nAddr + 13];
                    temp &= 0xDF;
                    ShareData.DataList[nAddr + 13] = (Byte)(temp | 0x20);
                    cmb_Main.Visible = false;
                    break;
                // The name lives in its own 8-byte area rather than in the 16-byte record, so
                // clearing it switches to that base address.
                case 8:
                    nAddr = ShareData.cnChannelNameStartH * 256 + ShareData.cnChannelNameStartL + mainRow * 8;

                    for (j = 0; j < 8; j++)
                    {
                        ShareData.DataList[nAddr + j] = 0;
                    }

                    dgvMain.CurrentCell.Value = "";

                    tabChannel.Focus();
                    break;
            }
        }

        /// <summary>
        /// Remembers mainRow as the source for the next PasteRow, and with clear whether that paste
        /// moves rather than copies. A row qualifies only if its marker byte is 158 and column 0
        /// shows text; otherwise copyRow and clearRow keep their earlier values.
        /// </summary>
        public void CopyRow(Boolean clear)
        {
            if (ShareData.DataList[25217 + mainRow] != 158)
                return;
            if (dgvMain[0, mainRow].Value == null || String.IsNullOrEmpty(dgvMain[0, mainRow].Value.ToString()))
                return;

            copyRow = mainRow;
            clearRow = clear;
        }

        /// <summary>
        /// Copies the remembered row onto mainRow: 16 record bytes, 8 name bytes, the marker byte
        /// and the text of all 9 grid columns. Nothing happens without a pending CopyRow; the
        /// same-row case returns before the reset below, so that copy stays pending.
        /// </summary>
        public void PasteRow()
        {
            if (copyRow < 0)
                return;
            if (copyRow == mainRow)
                return;
            // The source is checked again because it may have been emptied since CopyRow; if it no
            // longer qualifies, only the reset at the end runs.
            if (ShareData.DataList[25217 + copyRow] == 158 && dgvMain[0, copyRow].Value != null && !String.IsNullOrEmpty(dgvMain[0, copyRow].Value.ToString()))
            {
                string strTemp = "";
                int j = 0;
                int copyAddr = (ShareData.cnChannelListStartH * 256 + ShareData.cnChannelListStartL) + mainRow * 16;

                int base1 = (ShareData.cnChannelListStartH * 256 + ShareData.cnChannelListStartL) + copyRow * 16;
                for (j = 0; j < 16; j++)
                {
                    ShareData.DataList[copyAddr + j] = ShareData.DataList[base1 + j];
                }

                copyAddr = ShareData.cnChannelNameStartH * 256 + ShareData.cnChannelNameStartL + mainRow * 8;
                base1 = ShareData.cnChannelNameStartH * 256 + ShareData.cnChannelNameStartL + copyRow * 8;

                for (j = 0; j < 8; j++)
                {
                    ShareData.DataList[copyAddr + j] = ShareData.DataList[base1 + j];
                }

                ShareData.DataList[25217 + mainRow] = ShareData.DataList[25217 + copyRow];
                // Grid text is copied as shown rather than rebuilt from the bytes, so the target
                // cells read exactly like the source. Every source cell must hold a value here,
                // since ToString is called on each of the 9.
                for (j = 0; j < 9; j++)
                {
                    strTemp = dgvMain[j, copyRow].Value.ToString();
                    dgvMain[j, mainRow].Value = strTemp;
                }

                // A cut also empties the source: column 0 first, since ClearRow blanks only
                // columns 1 to 8, then its record, name and marker.
                if (clearRow)
                {
                    dgvMain[0, copyRow].Value = "";
                    ClearRow(copyRow);
                }

                tabChannel.Focus();
            }

            // The pending copy is dropped after any attempt to paste into another row, so each
            // CopyRow serves one paste.
            copyRow = -1;
            clearRow = false;
        }

        /// <summary>
        /// Encodes a tone cell as a 16-bit word, writes the normalised text back into dgvTemp and
        /// stores the word high byte first. The first item of cmbTemp means off and encodes as 0;
        /// text starting with D is a digital code, with 0x40 in the high byte; anything else is an
        /// analog tone in tenths, with 0x80 in the high byte. nType 0 targets a channel record and
        /// nType 1 the VFO blocks.
        /// </summary>
        private void FormatValue(string strValue, ComboBox cmbTemp, DataGridView dgvTemp, int row, int col, int nType)
        {
            // Empty text is replaced by the localized None label before it is compared with the
            // first combo item.
            if (String.IsNullOrEmpty(strValue))
                strValue = ShareData.English ? "None" : "关";
            string strTemp = "";
            string strVal = "";
            int h = 0;
            int l = 0;
            Byte hb = 0;
            double val = 0;
            StringBuilder sbTemp = new StringBuilder();

            strTemp = strValue.ToUpper();

            // The comparison ignores case, since both sides are upper-cased.
            if (strTemp != cmbTemp.Items[0].ToString().ToUpper())
            {
                if (strTemp.Substring(0, 1) == "D")
                {
                    strVal = strTemp;
                    dgvTemp[col, row].Value = strVal;
                    // Each of the three digits is used as an octal digit: D754N gives 7*64+5*8+4 =
                    // 492, hex 1EC, so the low byte is 0xEC and the high byte 0x01 | 0x40 = 0x41,
                    // or 0x61 for D754I.
                    strVal = strVal.Substring(2, 3);
                    h = int.Parse(strVal);
                    l = (h / 100 * 64) + ((h % 100 / 10) * 8) + (h % 10);
                    h = (l & 0x1F00) / 256;
                    l &= 0xFF;
                    h &= 0x7F;
                    h |= 0x40;
                    hb = (Byte)l;

                    if (strTemp.Substring(1, 1) == "I")
                        h |= 0x20;
                }
                else
                {
                    try
                    {
                        // Text that fails to parse counts as 0 and so ends up as 67.0.
                        val = double.Parse(strTemp);
                    }
                    catch
                    {
                        val = 0;
                    }

                    // Tones are kept between 67.0 and 254.1 and cut, not rounded, to one decimal:
                    // 88.57 becomes 88.5, and 300 becomes 254.1.
                    if (val <= 0)
                    {
                        dgvTemp[col, row].Value = "67.0";
                        strTemp = "67.0";
                    }
                    else
                    {
                        if (val < 67)
                        {
                            val = 67;
                        }
                        else if (val > 254.1)
                        {
                            val = 254.1;
                        }
                        h = (int)(val * 10);
                        val = h / 10.0;

                        strVal = string.Format("{0:F1}", val);
                        dgvTemp[col, row].Value = strVal;
                        strTemp = strVal;
                    }
                    // The word is the tone in tenths with 0x80 added to the high byte: 88.5 gives
                    // 885, hex 375, so the high byte is 0x83 and the low byte 0x75.
                    l = (int)(double.Parse(strTemp) * 10);
                    h = l & 0x3F00;
                    h = l / 256;
                    h |= 0x80;
                    l &= 0xFF;
                    hb = (Byte)l;
                }
            }
            else
            {
                // Off is stored as two zero bytes, and the cell keeps the text as given.
                hb = 0;
                h = 0;
                dgvTemp[col, row].Value = strValue;
            }

            int nBase = 0;

            // Channel records keep the column 2 word at bytes 8 and 9 and the other column's word
            // at bytes 10 and 11.
            if (nType == 0)
            {
                nBase = ShareData.cnChannelListStartH * 256 + ShareData.cnChannelListStartL + row * 16;
                if (col == 2)
                {
                    ShareData.DataList[nBase + 8] = (Byte)h;
                    ShareData.DataList[nBase + 9] = hb;
                }
                else
                {
                    ShareData.DataList[nBase + 10] = (Byte)h;
                    ShareData.DataList[nBase + 11] = hb;
                }
            }
            // VFO tone words follow the eight frequency bytes of each block: 1032 is 1024 + 8 and
            // 1096 is 1088 + 8. Row 2 writes the first word and row 3 the second; other rows store
            // nothing.
            if (nType == 1)
            {
                if (col == 0)
                {
                    nBase = 1032;
                    if (row == 2)
                    {
                        ShareData.DataList[nBase] = (Byte)h;
                        ShareData.DataList[nBase + 1] = hb;
                    }
                    if (row == 3)
                    {
                        ShareData.DataList[nBase + 2] = (Byte)h;
                        ShareData.DataList[nBase + 3] = hb;
                    }
                }
                else
                {
                    nBase = 1096;
                    if (row == 2)
                    {
                        ShareData.DataList[nBase] = (Byte)h;
                        ShareData.DataList[nBase + 1] = hb;
                    }
                    if (row == 3)
                    {
                        ShareData.DataList[nBase + 2] = (Byte)h;
                        ShareData.DataList[nBase + 3] = hb;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a serial of up to six digits at address 946, one digit value per byte. The area
        /// is first filled with 0xF0, so empty input leaves it blank, and text longer than six
        /// bytes in the default encoding clears txtDeviceSn and leaves it blank too. A shorter
        /// serial is followed by 0x0F: 1234 gives 01 02 03 04 0F F0.
        /// </summary>
        private void SaveSn(string content)
        {
            int nAddr = 946;

            int j = 0;
            for (j = 0; j < 6; j++)
            {
                ShareData.DataList[nAddr + j] = 0xF0;
            }
            if (String.IsNullOrEmpty(content)) return;
            byte[] b = System.Text.Encoding.Default.GetBytes(content);
            if (b.Length > 6)
            {
                txtDeviceSn.Text = "";
                return;
            }
            b = String2Byte(content);
            Array.Copy(b, 0, ShareData.DataList, nAddr, b.Length);
            if (b.Length < 6)
                ShareData.DataList[nAddr + b.Length] = 0x0F;
        }
        /// <summary>
        /// Same scheme for code rows, six bytes per row from address 128, so row 2 starts at 140.
        /// The fill is 0xFF and no terminator is written, so a short code is simply followed by
        /// 0xFF bytes; too-long input blanks the dgvCall cell instead.
        /// </summary>
        private void SaveCode(int row, int col, string content)
        {
            int nAddr = 128 + row * 6;

            int j = 0;
            for (j = 0; j < 6; j++)
            {
                ShareData.DataList[nAddr + j] = 0xFF;
            }
            if (String.IsNullOrEmpty(content)) return;
            byte[] b = System.Text.Encoding.Default.GetBytes(content);
            if (b.Length > 6)
            {
                dgvCall[col, row].Value = "";
                return;
            }
            b = String2Byte(content);
            Array.Copy(b, 0, ShareData.DataList, nAddr, b.Length);
        }
        /// <summary>
        /// Turns each character into its digit value, so 907 becomes the bytes 9, 0, 7. Byte.Parse
        /// of a single character accepts only a digit, so any other character throws; empty input
        /// returns null.
        /// </summary>
        private Byte[] String2Byte(string content)
        {
            if (String.IsNullOrEmpty(content)) return null;

            Byte[] Result = new Byte[content.Length];
            for (int i = 0; i < content.Length; i++)
            {
                Result[i] = Byte.Parse(content.Substring(i, 1));
            }
            return Result;
        }

        /// <summary>
        /// Reverses String2Byte: appends the decimal value of each byte until the end marker, so 1,
        /// 2, 3 followed by the end marker reads as 123. A byte above 9 appends several digits.
        /// </summary>
        private string Byte2String(Byte[] content, Byte end)
        {
            if (content == null)
                return "";
            StringBuilder sb = new StringBuilder();
            int i = 0;

            for (i = 0; i < content.Length; i++)
            {
                if (content[i] == end)
                    break;
                sb.Append(content[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same, but meeting the empty marker before the end marker returns an empty string. With
        /// end 0x0F and empty 0xF0, a serial area still all 0xF0 from SaveSn reads as empty, while
        /// 01 02 0F F0 reads as 12.
        /// </summary>
        private string Byte2String(Byte[] content, Byte end, Byte empty)
        {
            if (content == null)
                return "";
            StringBuilder sb = new StringBuilder();
            int i = 0;

            for (i = 0; i < content.Length; i++)
            {
                if (content[i] == empty)
                    return "";
                if (content[i] == end)
                    break;
                sb.Append(content[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// nType 1 writes address 993 and nType 2 address 994; the cast to Byte keeps only the low
        /// eight bits, and any other nType stores nothing.
        /// </summary>
        private void SaveScan(int nValue, int nType)
        {
            if (nType == 1)
            {
                ShareData.DataList[993] = (Byte)nValue;
            }
            if (nType == 2)
            {
                ShareData.DataList[994] = (Byte)nValue;
            }
        }
        /// <summary>
        /// Each row owns four bytes from address 0: nType 1 writes the first 16-bit value and any
        /// other nType the second, high byte first. Row 3, nType 2 and value 300 write 0x01 and
        /// 0x2C at addresses 14 and 15.
        /// </summary>
        private void SaveScanChannel(UInt16 nValue, int row, int nType)
        {
            int nAddr = row * 4 + (nType == 1 ? 0 : 2);
            ShareData.DataList[nAddr] = (Byte)(nValue >> 8);
            ShareData.DataList[nAddr + 1] = (Byte)nValue;
        }

        /// <summary>
        /// Shows the message in an OK dialog whose caption follows ShareData.English.
        /// </summary>
        private void ShowInfo(string info)
        {
            if (ShareData.English)
            {
                MessageBox.Show(info, "System prompts", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(info, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void FormSetup_Load(object sender, EventArgs e)
        {
            InitForm();
            LoadLanguage();
        }
        /// <summary>
        /// adjustTab limits this to the first resize, so later resizes leave the tab control's
        /// height as set then.
        /// </summary>
        private void FormSetup_Resize(object sender, EventArgs e)
        {
            if (!adjustTab)
            {

                tabControl.Height = this.Height;

                adjustTab = true;
            }
        }
        /// <summary>
        /// Draws the 1-based row number in the row header, moving it left as it gains digits so it
        /// stays roughly centred: x offset 20 for 1 to 9, 17 for 10 to 99 and 12 beyond. A brush is
        /// created for each row painted and disposed after drawing.
        /// </summary>
        private void dgvMain_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;

            SolidBrush sb = new SolidBrush(dgv.RowHeadersDefaultCellStyle.ForeColor);

            if ((e.RowIndex + 1) > 0 && (e.RowIndex + 1) < 10)
                e.Graphics.DrawString((e.RowIndex + 1).ToString(CultureInfo.CurrentUICulture), dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
            else if ((e.RowIndex + 1) >= 10 && (e.RowIndex + 1) < 100)
                e.Graphics.DrawString((e.RowIndex + 1).ToString(CultureInfo.CurrentUICulture), dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 17, e.RowBounds.Location.Y + 4);
            else
                e.Graphics.DrawString((e.RowIndex + 1).ToString(CultureInfo.CurrentUICulture), dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 12, e.RowBounds.Location.Y + 4);
            sb.Dispose();
        }
        /// <summary>
        /// Same numbering for dgvCall, with offsets 40 and 37, so numbers of three or more digits
        /// also use 37.
        /// </summary>
        private void dgvCall_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;

            SolidBrush sb = new SolidBrush(dgv.RowHeadersDefaultCellStyle.ForeColor);

            if ((e.RowIndex + 1) > 0 && (e.RowIndex + 1) < 10)
                e.Graphics.DrawString((e.RowIndex + 1).ToString(CultureInfo.CurrentUICulture), dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
            else
                e.Graphics.DrawString((e.RowIndex + 1).ToString(CultureInfo.CurrentUICulture), dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 37, e.RowBounds.Location.Y + 4);
            sb.Dispose();
        }
        /// <summary>
        /// Every row header gets the same localized label, whatever its index; the offset differs
        /// by language to suit the text length.
        /// </summary>
        private void dgvVFOMode_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            String str = "";
            SolidBrush sb = new SolidBrush(dgv.RowHeadersDefaultCellStyle.ForeColor);

            if (ShareData.English)
            {
                str = "Working Mode";
                e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 30, e.RowBounds.Location.Y + 4);
            }
            else
            {
                str = "工作模式";
                e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
            }
            sb.Dispose();
        }
        /// <summary>
        /// Same fixed-label scheme for the working channel grid, again with a per-language offset.
        /// </summary>
        private void dgvVFOCh_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            String str = "";
            SolidBrush sb = new SolidBrush(dgv.RowHeadersDefaultCellStyle.ForeColor);

            if (ShareData.English)
            {
                str = "Work CH";
                e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 45, e.RowBounds.Location.Y + 4);
            }
            else
            {
                str = "工作信道";
                e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
            }
            sb.Dispose();
        }
        /// <summary>
        /// Labels each VFO setting row by index. Rows 0 and 1 match the frequency and offset rows
        /// of JudgeValue, and rows 2 and 3 the decode and encode tone words of FormatValue. Rows
        /// past 9 get no label, and the x offsets only shift labels of different lengths.
        /// </summary>
        private void dgvVFOSetting_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            String str = "";
            SolidBrush sb = new SolidBrush(dgv.RowHeadersDefaultCellStyle.ForeColor);

            if (ShareData.English)
            {
                switch (e.RowIndex)
                {
                    case 0:
                        str = "Current Freq";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 30, e.RowBounds.Location.Y + 4);
                        break;
                    case 1:
                        str = "OFF-SET";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    case 2:
                        str = "Dec QT/DQT";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 30, e.RowBounds.Location.Y + 4);
                        break;
                    case 3:
                        str = "Enc QT/DQT";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 30, e.RowBounds.Location.Y + 4);
                        break;
                    case 4:
                        str = "TX Power";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    case 5:
                        str = "W/N";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    case 6:
                        str = "Mute Mode";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    case 7:
                        str = "SFT-D";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    case 8:
                        str = "STEP";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 55, e.RowBounds.Location.Y + 4);
                        break;
                    case 9:
                        str = "SQL";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                }
            }
            else
            {
                switch (e.RowIndex)
                {
                    case 0:
                        str = "当前频率";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    case 1:
                        str = "频差频率";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    case 2:
                        str = "QT/DQT解码";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 35, e.RowBounds.Location.Y + 4);
                        break;
                    case 3:
                        str = "QT/DQT编码";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 35, e.RowBounds.Location.Y + 4);
                        break;
                    case 4:
                        str = "发射功率";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    case 5:
                        str = "带宽";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    case 6:
                        str = "静音方式";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    case 7:
                        str = "频差方向";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    case 8:
                        str = "步进频率";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    case 9:
                        str = "静噪等级";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;

                }
            }

            sb.Dispose();
        }
    }
}
