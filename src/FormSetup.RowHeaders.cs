/*
 * Draws fixed setting labels into the row headers of two configuration grids and turns picks in a
 * shared drop-down into byte and bit changes in the channel table in ShareData.DataList. Each
 * RowPostPaint handler maps a row index to a label in English or Chinese, depending on
 * ShareData.English when the row is painted. The drop-down handler uses mainRow and mainColumn to
 * find the edited cell: the row selects a 16-byte channel record and the column selects the field
 * to change. These two values must point at the cell being edited before SelectedIndexChanged
 * fires. After each write the handler copies the drop-down text into the grid's current cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace T650UV
{
    public partial class FormSetup : Form
    {
        /// <summary>
        /// Runs after each row of the left grid is painted and draws that row's label over its
        /// header area. It covers rows 0 to 22, so any higher row gets no label. Each label starts
        /// at a fixed horizontal offset from the row's left edge, picked by hand so that labels of
        /// different lengths sit roughly centred. The text is always drawn 4 pixels below the row's
        /// top edge.
        /// </summary>
        private void dgvConfigurationLeft_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The sender must be a DataGridView; otherwise the cast yields null and reading its
            // style on the next line throws.
            DataGridView dgv = sender as DataGridView;
            string str = "";
            // The colour comes from the row-header style, so labels match the header foreground,
            // but the font used below comes from DefaultCellStyle, the cells' font. The brush is
            // made anew on every paint and is disposed at the end of this method.
            SolidBrush sb = new SolidBrush(dgv.RowHeadersDefaultCellStyle.ForeColor);
            // The flag is read on every paint, so a row shows the language that is set when it is
            // next repainted, not the one set when the grid was built.
            if (ShareData.English)
            {
                // Each case index must match the order of the rows the grid actually holds;
                // inserting a row shifts every label below it.
                switch (e.RowIndex)
                {
                    //信道模式可用  Menu Avaiable In CH Mode
                    case 0:
                        str = "Menu Avaiable In CH Mode";
                        // The longest English label on this grid gets the smallest offset: this
                        // one starts 20 pixels in, while the three-letter "VOX" starts 80 pixels
                        // in.
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 20, e.RowBounds.Location.Y + 4);
                        break;
                    //操作提示语音  Voice Guide
                    case 1:
                        str = "Voice Guide";
                        // The offsets step in units of 5 or 10 pixels and are not computed from
                        // the text width, so changing a label's wording may need a new offset.
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //语言选择  Language Switch
                    case 2:
                        str = "Language Switch";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //发射超时定时器  Time-out Timer
                    case 3:
                        str = "Time-out Timer";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //发射超时预警定时器  TOT Pre-alert
                    case 4:
                        str = "TOT Pre-alert";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 45, e.RowBounds.Location.Y + 4);
                        break;
                    //发射提示音  Roger
                    case 5:
                        str = "Roger";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                    //省电模式  Batter Save
                    case 6:
                        str = "Batter Save";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //键盘自动锁  Auto Lock
                    case 7:
                        str = "Auto Lock";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //自动锁  Key Lock
                    case 8:
                        str = "Key Lock";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                    //哔音  Beep
                    case 9:
                        str = "Beep";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                    //秒表  Stop-watch
                    case 10:
                        str = "Stop-watch";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 65, e.RowBounds.Location.Y + 4);
                        break;
                    //背光选择  Backlight
                    case 11:
                        str = "Backlight";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 65, e.RowBounds.Location.Y + 4);
                        break;
                    //侧音设置  Sidetone
                    case 12:
                        str = "Sidetone";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 65, e.RowBounds.Location.Y + 4);
                        break;
                    //身份码发送开头  ANHD Switch
                    case 13:
                        str = "ANHD Switch";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //身份码发送延时  PTT-ID Delay
                    case 14:
                        str = "PTT-ID Delay";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //身份码发送方式开头  PTT-ID
                    case 15:
                        str = "PTT-ID";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                    //振铃时间  Ring Time
                    case 16:
                        str = "Ring Time";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //扫描方式  Scan Mode
                    case 17:
                        str = "Scan Mode";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //声控发射  VOX
                    case 18:
                        str = "VOX";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 80, e.RowBounds.Location.Y + 4);
                        break;
                    //繁忙禁发A  Busy Lock-A
                    case 19:
                        str = "Busy Lock-A";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //繁忙禁发B  Busy Lock-B
                    case 20:
                        str = "Busy Lock-B";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //优先信道开关  PRICH-SW
                    case 21:
                        str = "PRICH-SW";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 65, e.RowBounds.Location.Y + 4);
                        break;
                    //优先信道选择  PRI-CH
                    case 22:
                        str = "PRI-CH";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                }
            }
            else
            {
                // The Chinese labels stand for the same settings in the same row order as the
                // English branch. They use their own offsets because the same setting has a
                // different text length in each language.
                switch (e.RowIndex)
                {
                    //信道模式可用  Menu Avaiable In CH Mode
                    case 0:
                        str = "信道模式下菜单可用";
                        // This label is longer than most in this branch, so it starts at 40 where
                        // shorter labels start at 60 to 80.
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    //操作提示语音  Voice Guide
                    case 1:
                        str = "操作提示语音";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //语言选择  Language Switch
                    case 2:
                        str = "语言选择";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //发射超时定时器  Time-out Timer
                    case 3:
                        str = "发射超时定时器";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 45, e.RowBounds.Location.Y + 4);
                        break;
                    //发射超时预警定时器  TOT Pre-alert
                    case 4:
                        str = "发射超时预警定时器";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    //发射提示音  Roger
                    case 5:
                        str = "发射提示音";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //省电模式  Batter Save
                    case 6:
                        str = "省电模式";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //键盘自动锁  Auto Lock
                    case 7:
                        str = "键盘自动锁";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //自动锁  Key Lock
                    case 8:
                        str = "自动锁";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                    //哔音  Beep
                    case 9:
                        str = "哔音";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 80, e.RowBounds.Location.Y + 4);
                        break;
                    //秒表  Stop-watch
                    case 10:
                        str = "秒表";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 80, e.RowBounds.Location.Y + 4);
                        break;
                    //背光选择  Backlight
                    case 11:
                        str = "背光选择";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //侧音设置  Sidetone
                    case 12:
                        str = "侧音设置";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //身份码发送开头  ANHD Switch
                    case 13:
                        str = "身份码发送开头";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //身份码发送延时  PTT-ID Delay
                    case 14:
                        str = "身份码发送延时";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //身份码发送方式开头  PTT-ID
                    case 15:
                        str = "身份码发送方式";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //振铃时间  Ring Time
                    case 16:
                        str = "振铃时间";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //扫描方式  Scan Mode
                    case 17:
                        str = "扫描方式";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //声控发射  VOX
                    case 18:
                        str = "声控发射";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //繁忙禁发A  Busy Lock-A
                    case 19:
                        str = "繁忙禁发A";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //繁忙禁发B  Busy Lock-B
                    case 20:
                        str = "繁忙禁发B";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //优先信道开关  PRICH-SW
                    case 21:
                        str = "优先信道开关";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 55, e.RowBounds.Location.Y + 4);
                        break;
                    //优先信道选择  PRI-CH
                    case 22:
                        str = "优先信道选择";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 55, e.RowBounds.Location.Y + 4);
                        break;
                }
            }
            // Disposing here frees the brush that was created for this one paint pass.
            sb.Dispose();
        }

        /// <summary>
        /// Works like the left grid's handler, but covers rows 0 to 15 of the right grid with their
        /// own labels and offsets. Rows past 15 are left blank.
        /// </summary>
        private void dgvConfigurationRight_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            string str = "";
            SolidBrush sb = new SolidBrush(dgv.RowHeadersDefaultCellStyle.ForeColor);
            // Both branches use the same row-to-setting order, so any change to the right grid's
            // rows has to be made in both switches.
            if (ShareData.English)
            {
                switch (e.RowIndex)
                {
                    //工作类型  Work Mode
                    case 0:
                        str = "Work Mode";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //中转设置  RPT Setting
                    case 1:
                        str = "RPT Setting";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //中转杨声器开关  RPT-SPK
                    case 2:
                        str = "RPT-SPK";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                    //中转PTT开关  RPT-PTT
                    case 3:
                        str = "RPT-PTT";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                    //DTMF码长  DTMF Transmit time
                    case 4:
                        str = "DTMF Transmit time";
                        // Labels of about 18 to 20 characters start near 35 pixels, against 60 to
                        // 70 for short ones, so the text stays inside the header.
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 35, e.RowBounds.Location.Y + 4);
                        break;
                    //DTMF码距  DTMF Interval time
                    case 5:
                        str = "DTMF Interval time";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 35, e.RowBounds.Location.Y + 4);
                        break;
                    //单音频脉冲频率  ALERT
                    case 6:
                        str = "ALERT";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                    //中转回执音  RPT Tone
                    case 7:
                        str = "RPT Tone";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //中维保持时间  Hold time of repeat
                    case 8:
                        str = "Hold time of repeat";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 35, e.RowBounds.Location.Y + 4);
                        break;
                    //扫描亚音检测  SCAN-DET
                    case 9:
                        str = "SCAN-DET";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //扫描亚音保存类型  SC-QT
                    case 10:
                        str = "SC-QT";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                    //副频静音设置  Sub-Frequency Mute Setting
                    case 11:
                        str = "Sub-Frequency Mute Setting";
                        // This is the longest label on either grid, so it gets the smallest
                        // offset, 18 pixels.
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 18, e.RowBounds.Location.Y + 4);
                        break;
                    //开机显示  PONMSG
                    case 12:
                        str = "PONMSG";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 70, e.RowBounds.Location.Y + 4);
                        break;
                    //模式转换密码  Mode Switch Password
                    case 13:
                        str = "Mode Switch Password";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 35, e.RowBounds.Location.Y + 4);
                        break;
                    //整机初始化密码  Reset Password
                    case 14:
                        str = "Reset Password";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 45, e.RowBounds.Location.Y + 4);
                        break;
                    //扰频频率  Scramble Freq
                    case 15:
                        str = "Scramble Freq";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 45, e.RowBounds.Location.Y + 4);
                        break;
                }
            }
            else
            {
                switch (e.RowIndex)
                {
                    //工作类型  Work Mode
                    case 0:
                        str = "工作类型";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //中转设置  RPT Setting
                    case 1:
                        str = "中转设置";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //中转杨声器开关  RPT-SPK
                    case 2:
                        str = "中转杨声器开关";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //中转PTT开关  RPT-PTT
                    case 3:
                        str = "中转PTT开关";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 55, e.RowBounds.Location.Y + 4);
                        break;
                    //DTMF码长  DTMF Transmit time
                    case 4:
                        str = "DTMF码长";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //DTMF码距  DTMF Interval time
                    case 5:
                        str = "DTMF码距";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //单音频脉冲频率  ALERT
                    case 6:
                        str = "单音频脉冲频率";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    //中转回执音  RPT Tone
                    case 7:
                        str = "中转回执音";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //中维保持时间  Hold time of repeat
                    case 8:
                        str = "中维保持时间";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 55, e.RowBounds.Location.Y + 4);
                        break;
                    //扫描亚音检测  SCAN-DET
                    case 9:
                        str = "扫描亚音检测";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 55, e.RowBounds.Location.Y + 4);
                        break;
                    //扫描亚音保存类型  SC-QT
                    case 10:
                        str = "扫描亚音保存类型";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    //副频静音设置  Sub-Frequency Mute Setting
                    case 11:
                        str = "副频静音设置";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //开机显示  PONMSG
                    case 12:
                        str = "开机显示";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                    //模式转换密码  Mode Switch Password
                    case 13:
                        str = "模式转换密码";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 50, e.RowBounds.Location.Y + 4);
                        break;
                    //整机初始化密码  Reset Password
                    case 14:
                        str = "整机初始化密码";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 40, e.RowBounds.Location.Y + 4);
                        break;
                    //扰频频率  Scramble Freq
                    case 15:
                        str = "扰频频率";
                        e.Graphics.DrawString(str, dgv.DefaultCellStyle.Font, sb, e.RowBounds.Location.X + 60, e.RowBounds.Location.Y + 4);
                        break;
                }
            }
            // Disposes this paint pass's brush, the same as at the end of the left handler.
            sb.Dispose();
        }

        /// <summary>
        /// Writes the drop-down's new selection into the channel data at once, whenever the index
        /// changes. No separate commit step exists: LostFocus only hides the control. One drop-down
        /// serves several columns, and mainColumn decides what the selection means. The case bodies
        /// read cmb_Main.SelectedIndex as a raw number, so the order of the list items must match
        /// the encoding each case expects.
        /// </summary>
        private void cmb_Main_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte byTemp = 0;
            int nTemp = 0;
            int nChannel = 0;
            // Only columns 2 to 7 are handled; for any other column the handler does nothing and
            // computes no address.
            if (mainColumn >= 2 && mainColumn <= 7)
            {
                // The channel table starts at the address built from the high and low start bytes,
                // and each grid row owns 16 bytes. With a high byte of 1, a low byte of 0 and row
                // 3, the record starts at 256 + 0 + 48 = 304.
                nChannel = ShareData.cnChannelListStartH * 256 + ShareData.cnChannelListStartL + mainRow * 16;
                // Offsets 0x0C and 0x0D below are relative to the start of the row's 16-byte
                // record.
                switch (mainColumn)
                {
                    // Receive and transmit modes are not written here: the text, the controls, the
                    // row and the column go to FormatValue, which is left to do the encoding and
                    // update the grid.
                    case 2://接收信道模式
                    case 3://发射信道模式
                        FormatValue(cmb_Main.Text, cmb_Main, dgvMain, mainRow, mainColumn, 0);
                        break;
                    // Bandwidth takes all of byte 0x0C and replaces it whole, with no bits kept.
                    case 4://带宽
                        // The stored value is twice the index: index 0 stores 0 and index 1 stores
                        // 2. Going through a string means byte.Parse throws if the product does
                        // not fit a byte, for example "-2" when nothing is selected.
                        byTemp = byte.Parse((cmb_Main.SelectedIndex * 2).ToString());
                        ShareData.DataList[nChannel + 0x0C] = byTemp;
                        // The grid cell shows the chosen text, while the byte holds the encoded
                        // number; the grid writes go to whichever cell is current.
                        dgvMain.CurrentCell.Value = cmb_Main.Text;
                        break;
                    // Byte 0x0D packs several fields: bit 0 is power, bits 1 and 2 are the
                    // threshold and bit 5 is the wake-up signal. Each of these cases reads the
                    // byte, clears only its own bits and ORs in the new value, so the other fields
                    // keep their values.
                    case 5://发射功率
                        byTemp = ShareData.DataList[nChannel + 0x0D];
                        // Masking with 0xfe clears bit 0 only. With a stored 0x35 and index 0 the
                        // result is 0x34, and with index 1 it stays 0x35.
                        byTemp = (byte)(byTemp & 0xfe);
                        // The index is ORed in without shifting, so only indexes 0 and 1 keep to
                        // bit 0. Index 2 would set bit 1, which belongs to the threshold field.
                        nTemp = cmb_Main.SelectedIndex;
                        ShareData.DataList[nChannel + 0x0D] = (byte)(byTemp | nTemp);
                        dgvMain.CurrentCell.Value = cmb_Main.Text;
                        break;
                    case 6://门限
                        // The mask 249 (binary 11111001) clears bits 1 and 2. Index 0 leaves both
                        // clear, index 1 sets bit 1 (value 2), and any other index sets bit 2
                        // (value 4). Starting from 0x07, index 1 gives 0x01 and then 0x03.
                        if (cmb_Main.SelectedIndex == 0) ShareData.DataList[nChannel + 0x0D] = (byte)(ShareData.DataList[nChannel + 0x0D] & 249);
                        else if (cmb_Main.SelectedIndex == 1) { ShareData.DataList[nChannel + 0x0D] = (byte)(ShareData.DataList[nChannel + 0x0D] & 249); ShareData.DataList[nChannel + 0x0D] = (byte)(ShareData.DataList[nChannel + 0x0D] | 2); }
                        else { ShareData.DataList[nChannel + 0x0D] = (byte)(ShareData.DataList[nChannel + 0x0D] & 249); ShareData.DataList[nChannel + 0x0D] = (byte)(ShareData.DataList[nChannel + 0x0D] | 4); }
                        // The threshold bits are updated in place in DataList, so no temporary
                        // byte is kept for this field.
                        dgvMain.CurrentCell.Value = cmb_Main.Text;
                        break;
                    // Bit 5 holds this field. The mask 223 (binary 11011111) clears only that bit,
                    // and the index is multiplied by 32 to move it into position.
                    case 7://信道误码唤醒信号
                        byTemp = ShareData.DataList[nChannel + 0x0D];
                        byTemp = (byte)(byTemp & 223);
                        // Index 1 gives 32 (0x20), so a stored 0x01 becomes 0x21 and index 0 turns
                        // it back into 0x01. Indexes above 1 would reach bits 6 and 7.
                        nTemp = cmb_Main.SelectedIndex * 32;
                        ShareData.DataList[nChannel + 0x0D] = (byte)(byTemp | nTemp);
                        dgvMain.CurrentCell.Value = cmb_Main.Text;
                        break;
                }
            }

        }

        /// <summary>
        /// Hides the drop-down when it loses focus. Its selection has already been written by
        /// SelectedIndexChanged, so hiding it loses no edit.
        /// </summary>
        private void cmb_Main_LostFocus(object sender, EventArgs e)
        {
            cmb_Main.Visible = false;
        }
    }
}
