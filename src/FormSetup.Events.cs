/*
 * Copies the user's choices on the settings form into the shared byte buffer ShareData.DataList at
 * fixed offsets, and shows the chosen text in the grid cell being edited. Each grid sends both
 * cell clicks and current-cell changes to EditCell with a grid code: 0 main, 1 left, 2 right, 3
 * VFO mode, 4 VFO channel, 5 VFO setting. The combo-box handlers then read row and column fields
 * the form keeps (configurationLeftRow, VFOSettingColumn and so on) to pick which byte or bits to
 * write. Free-text cells are passed on at end of edit to CheckValue, JudgeValue, SavePassword,
 * SaveName or SaveCode. A shared KeyPress filter is attached only to the numeric cells.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace T650UV
{
    /// <summary>
    /// 参数设置窗体
    /// </summary>
    public partial class FormSetup : Form
    {
        #region 基本设置 事件

        /// <summary>
        /// 控制选项左选项变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ConfigurationLeft_SelectedIndexChanged(object sender, EventArgs e)
        {
            // configurationLeftRow, the left-grid row being edited, picks the byte that receives
            // the combo index. Most rows store SelectedIndex as is. Rows 3 and 14 store it
            // one-based, and row 22 stores a two-byte value. Going through ToString and
            // Convert.ToByte means an index of -1 (nothing selected) or above 255 throws
            // OverflowException instead of being written.
            switch (configurationLeftRow)
            {
                case 0:
                    //K1
                    ShareData.DataList[920] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    // Every case writes the combo's display text back into the current cell, so
                    // the grid shows the label and DataList holds the number. This assumes
                    // dgvConfigurationLeft.CurrentCell is not null when the selection changes.
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 1:
                    //K2
                    ShareData.DataList[917] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 2:
                    //1750Hz
                    ShareData.DataList[982] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 3:
                    //输出类型
                    ShareData.DataList[918] = Convert.ToByte((cmb_ConfigurationLeft.SelectedIndex + 1).ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 4:
                    //外放有无
                    ShareData.DataList[919] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 5:
                    //发射保持
                    ShareData.DataList[929] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 6:
                    //话音提示
                    ShareData.DataList[921] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 7:
                    //DTMF音提示
                    ShareData.DataList[922] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 8:
                    //DTMF语言提示
                    ShareData.DataList[923] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 9:
                    //按键提示
                    ShareData.DataList[924] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 10:
                    //开机音
                    ShareData.DataList[925] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 11:
                    //开机语言
                    ShareData.DataList[928] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 12:
                    //背光时长
                    ShareData.DataList[952] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 13:
                    //超时定时器
                    ShareData.DataList[944] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 14:
                    //发射抑制
                    ShareData.DataList[945] = Convert.ToByte((cmb_ConfigurationLeft.SelectedIndex + 1).ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 15:
                    //侧键单击
                    ShareData.DataList[955] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 16:
                    //侧键双击
                    ShareData.DataList[992] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 17:
                    //侧键长按
                    ShareData.DataList[927] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 18:
                    //键盘锁
                    ShareData.DataList[926] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 19:
                    //PF3上短按
                    ShareData.DataList[953] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 20:
                    //PF3下短按
                    ShareData.DataList[954] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 21:
                    //PF3长按
                    ShareData.DataList[956] = Convert.ToByte(cmb_ConfigurationLeft.SelectedIndex.ToString());
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                case 22:
                    //亮度
                    ushort lightness = Convert.ToUInt16((cmb_ConfigurationLeft.SelectedIndex + 1).ToString());
                    // BitConverter.GetBytes follows machine byte order. On a little-endian
                    // machine, [1] is the high byte and [0] the low byte, so 942 gets the high
                    // byte and 943 the low one (big-endian in the buffer). Value 5 writes 0 and 5.
                    ShareData.DataList[942] = BitConverter.GetBytes(lightness)[1];
                    ShareData.DataList[943] = BitConverter.GetBytes(lightness)[0];
                    dgvConfigurationLeft.CurrentCell.Value = cmb_ConfigurationLeft.Text;
                    break;
                // Rows above 22 write nothing and leave the cell text unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// 失去焦点时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ConfigurationLeft_LostFocus(object sender, EventArgs e)
        {
            // Hides the drop-down once it loses focus, so it does not stay drawn over the grid
            // after the user moves on.
            cmb_ConfigurationLeft.Visible = false;
        }

        /// <summary>
        /// 控制选项右选项变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ConfigurationRight_SelectedIndexChanged(object sender, EventArgs e)
        {
            // configurationRightRow picks the target byte for the right grid. Most rows store the
            // index directly. Row 1 stores index+1, and rows 4 and 5 store index+5. Rows 13 and 14
            // are typed as text and handled at end of edit. Any row not listed falls through the
            // switch with no write.
            switch (configurationRightRow)
            {
                case 0:
                    //语音
                    ShareData.DataList[981] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    // As on the left grid, the cell shows the chosen text while DataList holds its
                    // index.
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 1:
                    //音量最小值
                    ShareData.DataList[957] = Convert.ToByte((cmb_ConfigurationRight.SelectedIndex + 1).ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 2:
                    //首次开机
                    ShareData.DataList[958] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 3:
                    //二维码登陆
                    ShareData.DataList[959] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 4:
                    //扫描动作A
                    ShareData.DataList[966] = Convert.ToByte((cmb_ConfigurationRight.SelectedIndex + 5).ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 5:
                    //扫描动作B
                    ShareData.DataList[967] = Convert.ToByte((cmb_ConfigurationRight.SelectedIndex + 5).ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 6:
                    //配置密码
                    ShareData.DataList[960] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 7:
                    //PF按键提示
                    ShareData.DataList[996] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 8:
                    //短按PTT提示
                    ShareData.DataList[997] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 9:
                    //收发指示
                    ShareData.DataList[998] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 10:
                    //个呼提示
                    ShareData.DataList[999] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 11:
                    //写频方式
                    ShareData.DataList[1001] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                case 12:
                    //喇叭
                    ShareData.DataList[896] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
                // Rows 13 and 14 take no combo value. They are edited as text limited to 6
                // characters and saved through SavePassword in dgvConfigurationRight_CellEndEdit.
                case 13:
                case 14:
                    break;
                case 15:
                    // Row 15 has no label in the code. It stores the plain zero-based index at 973
                    // and shows the text like the other rows.
                    ShareData.DataList[973] = Convert.ToByte(cmb_ConfigurationRight.SelectedIndex.ToString());
                    dgvConfigurationRight.CurrentCell.Value = cmb_ConfigurationRight.Text;
                    break;
            }
        }

        /// <summary>
        /// 失去焦点时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ConfigurationRight_LostFocus(object sender, EventArgs e)
        {
            // Hides the right-grid drop-down once focus leaves it, as on the left grid.
            cmb_ConfigurationRight.Visible = false;
        }

        /// <summary>
        /// 滚动条滚动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConfigurationLeft_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling hides the drop-down. It is shown again only when a click or cell change
            // reaches EditCell.
            cmb_ConfigurationLeft.Visible = false;
        }

        void dgvConfigurationLeft_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// 选择项变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConfigurationLeft_CurrentCellChanged(object sender, EventArgs e)
        {
            // Code 1 tells EditCell it is working on the left configuration grid.
            EditCell(dgvConfigurationLeft, 1);
        }

        private void dgvConfigurationLeft_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvConfigurationLeft_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a cell that is already current raises no CurrentCellChanged, so the click
            // also calls EditCell. Otherwise a hidden drop-down could not be reopened on the same
            // cell.
            EditCell(dgvConfigurationLeft, 1);
        }

        /// <summary>
        /// 单元格点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConfigurationRight_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Code 2 is the right configuration grid. CurrentCellChanged below makes the same call
            // for keyboard moves.
            EditCell(dgvConfigurationRight, 2);
        }

        /// <summary>
        /// 单元格变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConfigurationRight_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only rows 13 and 14 are free text. The check reads the configurationRightRow field,
            // but the position passed on comes from the event arguments.
            if (this.configurationRightRow == 13 || this.configurationRightRow == 14)
            {
                string value = "";
                // An empty or null cell becomes an empty string, so clearing a cell hands
                // SavePassword "" instead of throwing.
                if ((sender as DataGridView).CurrentCell != null && (sender as DataGridView).CurrentCell.Value != null)
                {
                    value = (sender as DataGridView).CurrentCell.Value.ToString();                    
                }
                // SavePassword gets the row, the column and the typed text. How it checks and
                // stores them is up to that method.
                this.SavePassword(e.RowIndex, e.ColumnIndex, value);
            }
        }

        /// <summary>
        /// 输入前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConfigurationRight_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // DataGridView reuses one text-box editing control across cells. The handler therefore
            // sets the control up again each time editing begins.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl dtbEdit = (DataGridViewTextBoxEditingControl)e.Control;
                // The filter is always removed first. Removing a handler that is not attached does
                // nothing, and without this step it would pile up or stay on rows that should
                // accept any key.
                dtbEdit.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);

                if (this.configurationRightRow == 13 || this.configurationRightRow == 14)
                {
                    // Password rows are limited to 6 characters and to the digit filter.
                    dtbEdit.MaxLength = 6;
                    // The filter is added back only for rows 13 and 14, the password rows.
                    dtbEdit.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                }
            }
        }

        /// <summary>
        /// 滚动条滚动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConfigurationRight_Scroll(object sender, ScrollEventArgs e)
        {
            cmb_ConfigurationRight.Visible = false;
        }

        /// <summary>
        /// 选择项变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConfigurationRight_CurrentCellChanged(object sender, EventArgs e)
        {
            EditCell(dgvConfigurationRight, 2);
        }

        #endregion

        #region VFO设置 事件

        /// <summary>
        /// 变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_VFOMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // VFOModeColumn picks the byte: column 0 writes 964 and column 1 writes 965. Any other
            // column writes nothing but still updates the cell text.
            if (this.VFOModeColumn == 0)
            {
                ShareData.DataList[964] = Convert.ToByte(cmb_VFOMode.SelectedIndex.ToString());
            }
            if (this.VFOModeColumn == 1)
            {
                ShareData.DataList[965] = Convert.ToByte(cmb_VFOMode.SelectedIndex.ToString());
            }
            // The cell text is written whichever column is active.
            dgvVFOMode.CurrentCell.Value = cmb_VFOMode.Text;
        }

        /// <summary>
        /// 失去焦点时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_VFOMode_LostFocus(object sender, EventArgs e)
        {
            cmb_VFOMode.Visible = false;
        }

        /// <summary>
        /// 变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_VFOCh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The channel is stored one-based as a 16-bit value. For example, index 299 gives 300
            // (0x012C).
            ushort ch = Convert.ToUInt16((cmb_VFOCh.SelectedIndex + 1).ToString());
            if (this.VFOChColumn == 0)
            {
                // The high byte comes first. For 300 on a little-endian machine, 969 gets 1 and
                // 970 gets 44. Column 1 uses the byte pair 971/972 in the same order.
                ShareData.DataList[969] = BitConverter.GetBytes(ch)[1];
                ShareData.DataList[970] = BitConverter.GetBytes(ch)[0];
            }
            if (this.VFOChColumn == 1)
            {
                ShareData.DataList[971] = BitConverter.GetBytes(ch)[1];
                ShareData.DataList[972] = BitConverter.GetBytes(ch)[0];
            }
            // The grid shows the channel's text while the buffer holds its number.
            dgvVFOCh.CurrentCell.Value = cmb_VFOCh.Text;
        }

        /// <summary>
        /// 失去焦点时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_VFOCh_LostFocus(object sender, EventArgs e)
        {
            cmb_VFOCh.Visible = false;
        }

        /// <summary>
        /// 变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_VFOSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // VFOSettingRow picks the field and VFOSettingColumn picks the copy. Column 0 writes
            // bytes 1036–1039 and column 1 the same layout 64 bytes later at 1100–1103. Rows 0 and
            // 1 are typed text handled at end of edit, and rows not listed do nothing.
            byte value = 0;
            int intData;
            switch (this.VFOSettingRow)
            {
                case 2:
                case 3:
                    //工作频段
                    FormatValue(cmb_VFOSetting.Text, cmb_VFOSetting, dgvVFOSetting, this.VFOSettingRow, this.VFOSettingColumn, 1);
                    break;
                case 4:
                    //步长
                    intData = cmb_VFOSetting.SelectedIndex * 2;
                    value = Convert.ToByte(intData.ToString());
                    if (this.VFOSettingColumn == 0)
                    {
                        ShareData.DataList[1036] = value;
                    }
                    if (this.VFOSettingColumn == 1)
                    {
                        ShareData.DataList[1100] = value;
                    }
                    // The cell shows the text while the buffer holds the doubled index.
                    dgvVFOSetting.CurrentCell.Value = cmb_VFOSetting.Text;
                    break;
                case 5:
                    //LOW POWER
                    if (this.VFOSettingColumn == 0)
                    {
                        value = ShareData.DataList[1037];
                        // LOW POWER uses bit 0 of byte 1037 (1101 for column 1). AND with 254
                        // clears only that bit and keeps the other settings packed in the byte.
                        // Then the index is ORed in: with 0x65 and index 0 the byte becomes 0x64.
                        value = (byte)(value & 254);
                        intData = cmb_VFOSetting.SelectedIndex;
                        // The index goes in unshifted, so it lands in bit 0 alongside the other
                        // fields of the same byte.
                        ShareData.DataList[1037] = (byte)(value | intData);
                    }
                    if (this.VFOSettingColumn == 1)
                    {
                        value = ShareData.DataList[1101];
                        value = (byte)(value & 254);
                        intData = cmb_VFOSetting.SelectedIndex;
                        ShareData.DataList[1101] = (byte)(value | intData);
                    }
                    // Both columns share this one text update.
                    dgvVFOSetting.CurrentCell.Value = cmb_VFOSetting.Text;
                    break;
                case 6:
                    //Power Plus
                    if (this.VFOSettingColumn == 0)
                    {
                        // Power Plus uses bits 1–2 of the same byte. AND with 249 (binary
                        // 11111001) clears both bits. Then index 1 sets value 2 (bit 1) and any
                        // other non-zero index sets 4 (bit 2).
                        if (cmb_VFOSetting.SelectedIndex == 0)
                        {
                            // Index 0 leaves both Power Plus bits clear, so the field reads 0.
                            ShareData.DataList[1037] = (byte)(ShareData.DataList[1037] & 249);
                        }
                        else if (cmb_VFOSetting.SelectedIndex == 1)
                        {
                            ShareData.DataList[1037] = (byte)(ShareData.DataList[1037] & 249);
                            // Clearing before setting matters. Going from index 2 to 1 without
                            // clearing would leave bit 2 set and give 6 instead of 2.
                            ShareData.DataList[1037] = (byte)(ShareData.DataList[1037] | 2);
                        }
                        else
                        {
                            ShareData.DataList[1037] = (byte)(ShareData.DataList[1037] & 249);
                            // The else branch covers index 2 and anything higher. Each sets only
                            // bit 2, so all of them store the same value.
                            ShareData.DataList[1037] = (byte)(ShareData.DataList[1037] | 4);
                        }
                    }
                    if (this.VFOSettingColumn == 1)
                    {
                        if (cmb_VFOSetting.SelectedIndex == 0)
                        {
                            ShareData.DataList[1101] = (byte)(ShareData.DataList[1101] & 249);
                        }
                        else if (cmb_VFOSetting.SelectedIndex == 1)
                        {
                            ShareData.DataList[1101] = (byte)(ShareData.DataList[1101] & 249);
                            ShareData.DataList[1101] = (byte)(ShareData.DataList[1101] | 2);
                        }
                        else
                        {
                            ShareData.DataList[1101] = (byte)(ShareData.DataList[1101] & 249);
                            ShareData.DataList[1101] = (byte)(ShareData.DataList[1101] | 4);
                        }
                    }
                    // Column 1 repeats the same bit layout in byte 1101. The cell text is updated
                    // once for both.
                    dgvVFOSetting.CurrentCell.Value = cmb_VFOSetting.Text;
                    break;
                case 7:
                    //DATA RATE
                    if (this.VFOSettingColumn == 0)
                    {
                        // DATA RATE uses bits 5–6. AND with 159 (binary 10011111) clears them.
                        // Then index 1 sets 32 and any higher index sets 64. LOW POWER and Power
                        // Plus bits in the byte stay as they were.
                        if (cmb_VFOSetting.SelectedIndex == 0)
                        {
                            // Index 0 stores the data-rate field as zero. Example: 0x65 becomes
                            // 0x05.
                            ShareData.DataList[1037] = (byte)(ShareData.DataList[1037] & 159);
                        }
                        else if (cmb_VFOSetting.SelectedIndex == 1)
                        {
                            ShareData.DataList[1037] = (byte)(ShareData.DataList[1037] & 159);
                            ShareData.DataList[1037] = (byte)(ShareData.DataList[1037] | 32);
                        }
                        else
                        {
                            ShareData.DataList[1037] = (byte)(ShareData.DataList[1037] & 159);
                            ShareData.DataList[1037] = (byte)(ShareData.DataList[1037] | 64);
                        }
                    }
                    if (this.VFOSettingColumn == 1)
                    {
                        if (cmb_VFOSetting.SelectedIndex == 0)
                        {
                            ShareData.DataList[1101] = (byte)(ShareData.DataList[1101] & 159);
                        }
                        else if (cmb_VFOSetting.SelectedIndex == 1)
                        {
                            ShareData.DataList[1101] = (byte)(ShareData.DataList[1101] & 159);
                            ShareData.DataList[1101] = (byte)(ShareData.DataList[1101] | 32);
                        }
                        else
                        {
                            ShareData.DataList[1101] = (byte)(ShareData.DataList[1101] & 159);
                            ShareData.DataList[1101] = (byte)(ShareData.DataList[1101] | 64);
                        }
                    }
                    // The field sits in byte 1037 for column 0 and in 1101 for column 1.
                    dgvVFOSetting.CurrentCell.Value = cmb_VFOSetting.Text;
                    break;
                case 8:
                    //TX Admit
                    if (this.VFOSettingColumn == 0)
                    {
                        // TX Admit stores the plain index, at 1038 for column 0 and 1102 for
                        // column 1.
                        ShareData.DataList[1038] = Convert.ToByte(cmb_VFOSetting.SelectedIndex.ToString());
                    }
                    if (this.VFOSettingColumn == 1)
                    {
                        ShareData.DataList[1102] = Convert.ToByte(cmb_VFOSetting.SelectedIndex.ToString());
                    }
                    // The displayed text follows the choice even if neither column branch ran.
                    dgvVFOSetting.CurrentCell.Value = cmb_VFOSetting.Text;
                    break;
                case 9:
                    //扫描标志
                    if (this.VFOSettingColumn == 0)
                    {
                        // The scan flag stores the plain index, at 1039 for column 0 and 1103 for
                        // column 1.
                        ShareData.DataList[1039] = Convert.ToByte(cmb_VFOSetting.SelectedIndex.ToString());
                    }
                    if (this.VFOSettingColumn == 1)
                    {
                        ShareData.DataList[1103] = Convert.ToByte(cmb_VFOSetting.SelectedIndex.ToString());
                    }
                    dgvVFOSetting.CurrentCell.Value = cmb_VFOSetting.Text;
                    break;
            }
        }

        /// <summary>
        /// 失去焦点时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_VFOSetting_LostFocus(object sender, EventArgs e)
        {
            // Hides the VFO setting drop-down when it loses focus.
            cmb_VFOSetting.Visible = false;
        }

        /// <summary>
        /// 单元格点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOMode_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Code 3 is the VFO mode grid. Clicking the current cell again still reaches EditCell
            // this way.
            EditCell(dgvVFOMode, 3);
        }

        /// <summary>
        /// 单元格点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOCh_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Code 4 is the VFO channel grid.
            EditCell(dgvVFOCh, 4);
        }

        /// <summary>
        /// 单元格点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOSetting_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Code 5 is the VFO setting grid, whose rows 0 and 1 are typed instead of picked.
            EditCell(dgvVFOSetting, 5);
        }

        /// <summary>
        /// 单元格变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOMode_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 单元格变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOCh_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 单元格变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOSetting_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only rows 0 and 1 of the VFO setting grid are free text, so only they are checked
            // here.
            if (this.VFOSettingRow == 0 || this.VFOSettingRow == 1)
            {
                string value = "";
                if ((sender as DataGridView).CurrentCell != null && (sender as DataGridView).CurrentCell.Value != null)
                {
                    // A null value becomes an empty string, so JudgeValue always gets a string.
                    value = (sender as DataGridView).CurrentCell.Value.ToString();
                }
                // JudgeValue gets the cell's position from the event and the typed text.
                this.JudgeValue(e.RowIndex, e.ColumnIndex, value);
            }
        }

        /// <summary>
        /// 输入前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOMode_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// 输入前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOCh_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// 输入前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOSetting_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Same pattern as the right grid: the reused text box has the filter removed first and
            // added back only where needed.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl dtbEdit = (DataGridViewTextBoxEditingControl)e.Control;
                dtbEdit.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);

                if (this.VFOSettingRow == 0 || this.VFOSettingRow == 1)
                {
                    // Rows 0 and 1 accept only digits, backspace and '.'. No length limit is set
                    // here.
                    dtbEdit.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                }
            }
        }

        /// <summary>
        /// 滚动条滚动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOMode_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling hides the VFO mode drop-down.
            cmb_VFOMode.Visible = false;
        }

        /// <summary>
        /// 滚动条滚动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOCh_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling hides the VFO channel drop-down.
            cmb_VFOCh.Visible = false;
        }

        /// <summary>
        /// 滚动条滚动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOSetting_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling hides the VFO setting drop-down.
            cmb_VFOSetting.Visible = false;
        }

        /// <summary>
        /// 选择项变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOMode_CurrentCellChanged(object sender, EventArgs e)
        {
            // Keyboard moves and other current-cell changes open the editor through the same code
            // 3 as clicks.
            EditCell(dgvVFOMode, 3);
        }

        /// <summary>
        /// 选择项变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOCh_CurrentCellChanged(object sender, EventArgs e)
        {
            // Same call as the click handler, with code 4.
            EditCell(dgvVFOCh, 4);
        }

        /// <summary>
        /// 选择项变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVFOSetting_CurrentCellChanged(object sender, EventArgs e)
        {
            // Same call as the click handler, with code 5.
            EditCell(dgvVFOSetting, 5);
        }

        #endregion

        #region 通道选项 事件

        /// <summary>
        /// 单元格点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Code 0 is the main channel grid.
            EditCell(dgvMain, 0);
        }

        /// <summary>
        /// 单元格变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // mainColumn, not e.ColumnIndex, decides the handling. Columns 0 and 1 are numeric
            // values checked by CheckValue, and column 8 is a name.
            if (this.mainColumn == 0 || this.mainColumn == 1)
            {
                string value = "";
                if ((sender as DataGridView).CurrentCell != null && (sender as DataGridView).CurrentCell.Value != null)
                {
                    // A missing value becomes "" so CheckValue is called on every end of edit in
                    // these columns.
                    value = (sender as DataGridView).CurrentCell.Value.ToString();
                }
                this.CheckValue(e.RowIndex, e.ColumnIndex, value);
            }
            if (this.mainColumn == 8)
            {
                string name = "";
                if ((sender as DataGridView).CurrentCell != null && (sender as DataGridView).CurrentCell.Value != null)
                {
                    name = (sender as DataGridView).CurrentCell.Value.ToString();
                }
                // The last argument 0 marks this as a main-grid name. The call grid below passes 1
                // to the same SaveName.
                this.SaveName(e.RowIndex, e.ColumnIndex, name, 0);
            }
        }

        void dgvMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl dtbEdit = (DataGridViewTextBoxEditingControl)e.Control;
                // The filter is removed every time, because the edit box reused from a numeric
                // column would otherwise still filter text in other columns.
                dtbEdit.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);

                if (this.mainColumn == 0 || this.mainColumn == 1)
                {
                    // Columns 0 and 1 get the numeric key filter.
                    dtbEdit.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                }
                if (this.mainColumn == 8)
                {
                    // Names in column 8 are limited to 8 characters. No key filter is added, so
                    // any character can be typed.
                    dtbEdit.MaxLength = 8;
                }
            }
        }

        private void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared filter for numeric cells. It allows digits '0'–'9', backspace ('\x0008') and
            // '.'.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\x0008' || e.KeyChar == '.'))
            {
                // Handled = false lets the text box insert the allowed character as usual.
                e.Handled = false;
            }
            else
            {
                // Handled = true drops the character. Letters, spaces and minus signs never reach
                // the cell.
                e.Handled = true;
            }
        }
        /// <summary>
        /// 滚动条滚动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling the main grid hides its drop-down.
            cmb_Main.Visible = false;
        }

        /// <summary>
        /// 选择项变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_CurrentCellChanged(object sender, EventArgs e)
        {
            EditCell(dgvMain, 0);
            // EditCell runs first and the mode is set afterwards. Row 998 switches to
            // EditOnKeystroke, so editing there starts only when a key is typed.
            if (this.mainRow == 998)
            {
                dgvMain.EditMode = DataGridViewEditMode.EditOnKeystroke;
            }
            else
            {
                // Every other row uses EditOnEnter: editing starts as soon as the cell becomes
                // current.
                dgvMain.EditMode = DataGridViewEditMode.EditOnEnter;
            }
        }
        #endregion

        /// <summary>
        /// PF1按键功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPF1DEFI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PF1's function is stored as the plain zero-based index at 961.
            ShareData.DataList[961] = Convert.ToByte(cmbPF1DEFI.SelectedIndex.ToString());
        }

        /// <summary>
        /// PF3按键功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPF3DEFI_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PF3's function is stored at 962, next to PF1's byte.
            ShareData.DataList[962] = Convert.ToByte(cmbPF3DEFI.SelectedIndex.ToString());
        }

        /// <summary>
        /// 离开时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDeviceSn_Leave(object sender, EventArgs e)
        {
            // The serial number is saved when the text box loses focus, with leading and trailing
            // spaces removed first.
            this.SaveSn(txtDeviceSn.Text.Trim());
        }

        /// <summary>
        /// 按键时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDeviceSn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits and backspace. Unlike the grid filter, '.' is rejected.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\x0008')
            {
                e.Handled = false;
            }
            else
            {
                // Any other key is dropped before it reaches the text box.
                e.Handled = true;
            }
        }

        #region 常呼叫设置 事件

        /// <summary>
        /// 单元格变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCall_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // callColumn is set by dgvCall_CurrentCellChanged below. Column 0 holds a code saved
            // through SaveCode.
            if (this.callColumn == 0)
            {
                string value = "";
                if ((sender as DataGridView).CurrentCell != null && (sender as DataGridView).CurrentCell.Value != null)
                {
                    // A null cell becomes "", so SaveCode also gets called when a code is cleared.
                    value = (sender as DataGridView).CurrentCell.Value.ToString();
                }
                this.SaveCode(e.RowIndex, e.ColumnIndex, value);
            }
            if (this.callColumn == 1)
            {
                string name = "";
                if ((sender as DataGridView).CurrentCell != null && (sender as DataGridView).CurrentCell.Value != null)
                {
                    name = (sender as DataGridView).CurrentCell.Value.ToString();
                }
                // Column 1 is a name. The flag 1 tells SaveName this came from the call grid and
                // not the main grid.
                this.SaveName(e.RowIndex, e.ColumnIndex, name, 1);
            }
        }

        void dgvCall_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Combo-box or other editors need no setup here.
            if (!(e.Control is DataGridViewTextBoxEditingControl))
            {
                return;
            }

            DataGridViewTextBoxEditingControl dtbEdit = (DataGridViewTextBoxEditingControl)e.Control;
            // MaxLength 6 is set before the column check, so both the code and the name columns
            // are limited to 6 characters.
            dtbEdit.MaxLength = 6;

            //判断：如果是某一列则只可以输入数字和退格键  
            dtbEdit.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
            if (this.callColumn == 0)
            {
                // Only the code column gets the digit filter; names take any character.
                dtbEdit.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
            }

        }

        /// <summary>
        /// 选择项变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCall_CurrentCellChanged(object sender, EventArgs e)
        {
            // This grid does not go through EditCell. It only records the current position so
            // CellEndEdit and EditingControlShowing know which column is being edited.
            this.callRow = dgvCall.CurrentCell.RowIndex;
            this.callColumn = dgvCall.CurrentCell.ColumnIndex;
        }

        #endregion

        /// <summary>
        /// 窗体关闭之前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close request is refused while ShareData.ExitApp is false. The form closes only
            // once that flag has been set to true.
            if (!ShareData.ExitApp)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanAALL_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being unchecked and for the one being
            // checked. Testing Checked makes only the newly selected button call SaveScan.
            if (rdbScanAALL.Checked)
            {
                // A-group buttons pass 1 as the second argument. The ALL button passes 0 as the
                // first.
                this.SaveScan(0, 1);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanBALL_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanBALL.Checked)
            {
                // B-group buttons pass 2 as the second argument. Here the first argument 0 pairs
                // with the ALL choice.
                this.SaveScan(0, 2);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanA1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanA1.Checked)
            {
                // Numbered buttons pass their own number as the first argument, here 1 for the A
                // group.
                this.SaveScan(1, 1);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanB1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanB1.Checked)
            {
                // The same number, 1, in the B group, with group value 2.
                this.SaveScan(1, 2);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanA2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanA2.Checked)
            {
                // Pairs with rdbScanB2 below through the shared number 2.
                this.SaveScan(2, 1);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanB2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanB2.Checked)
            {
                this.SaveScan(2, 2);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanA3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanA3.Checked)
            {
                // A3 and B3 share first argument 3 and differ only in the group value.
                this.SaveScan(3, 1);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanB3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanB3.Checked)
            {
                this.SaveScan(3, 2);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanA4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanA4.Checked)
            {
                // Number 4, A group.
                this.SaveScan(4, 1);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanB4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanB4.Checked)
            {
                this.SaveScan(4, 2);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanA5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanA5.Checked)
            {
                // Number 5, A group.
                this.SaveScan(5, 1);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanB5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanB5.Checked)
            {
                this.SaveScan(5, 2);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanA6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanA6.Checked)
            {
                // Number 6, A group.
                this.SaveScan(6, 1);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanB6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanB6.Checked)
            {
                this.SaveScan(6, 2);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanA7_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanA7.Checked)
            {
                // Number 7, A group.
                this.SaveScan(7, 1);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanB7_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanB7.Checked)
            {
                this.SaveScan(7, 2);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanA8_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanA8.Checked)
            {
                // Number 8, A group.
                this.SaveScan(8, 1);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanB8_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanB8.Checked)
            {
                this.SaveScan(8, 2);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanA9_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanA9.Checked)
            {
                // Number 9, A group. B9 below passes 2 for the group.
                this.SaveScan(9, 1);
            }
        }

        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanB9_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanB9.Checked)
            {
                this.SaveScan(9, 2);
            }
        }
        
        /// <summary>
        /// 扫描设置变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbScanA10_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbScanA10.Checked)
            {
                // The highest number passed to SaveScan on this form is 10, from the A-group
                // button here.
                this.SaveScan(10, 1);
            }        
        }        
    }
}
