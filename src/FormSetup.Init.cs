/*
 * Builds the setup form's editing surface: it sizes and locks the rows of several DataGridViews,
 * sets which cells can be typed into, and attaches one hidden drop-down ComboBox to each editable
 * grid. It also holds the tables that turn stored setting numbers into display text and the item
 * lists for each editable cell. InitForm must run first, since it calls InitGrid (which calls
 * InitReadOnly) before the combo boxes are attached, and InitReadOnly indexes rows that InitGrid
 * creates. LoadComboBox refills a shared combo from the grid index it is given plus the current
 * column or row fields (mainColumn, configurationLeftRow, configurationRightRow, VFOSettingRow),
 * so callers must set those fields before calling it. Each list comes in English or Chinese,
 * chosen by ShareData.English, with the same item order in both, so a selected index means the
 * same setting in either language.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace T650UV
{
    public partial class FormSetup : Form
    {
        /// <summary>
        /// Turns the shift direction packed in bits 5 and 6 of nValue into a label. The value is
        /// masked with 0x60 and shifted right by 5, which gives 0 to 3; other bits are ignored. For
        /// example 0x40 gives 2, "Minus Shift", and 0x25 gives 1, "Plus Shift". The pattern 3
        /// (0x60) has no label of its own and falls to the default "OFF". The order OFF, plus,
        /// minus matches the three items LoadComboBox adds for VFO setting row 7.
        /// </summary>
        private string GetDirections(int nValue)
        {
            string str = "";
            // Keeps only bits 5 and 6, so values in the low five bits or above bit 6 cannot change
            // the result.
            int nBitMask = nValue & 0x60;
            nBitMask >>= 5;

            // The Chinese branch below uses the same codes in the same order, so only the text
            // differs between languages.
            if (ShareData.English)
            {
                switch (nBitMask)
                {
                    case 0:
                        str = "OFF";
                        break;

                    case 1:
                        str = "Plus Shift";
                        break;

                    case 2:
                        str = "Minus Shift";
                        break;

                    // Pattern 3 is not a defined direction and is shown as OFF, the same as 0.
                    default:
                        str = "OFF";
                        break;
                }
            }
            else
            {
                switch (nBitMask)
                {
                    case 0:
                        str = "关";
                        break;

                    case 1:
                        str = "加频";
                        break;

                    case 2:
                        str = "减频";
                        break;

                    default:
                        str = "关";
                        break;
                }
            }
            return str;
        }

        /// <summary>
        /// Maps a step index 0 to 7 onto its step size label, in the same order as the eight items
        /// LoadComboBox adds for VFO setting row 8, so a combo index can be passed here as is. The
        /// labels contain no language-specific text, so there is no language branch. For example 3
        /// gives "10K" and 7 gives "100K".
        /// </summary>
        private string GetSteppedFrequency(int nValue)
        {
            string str = "";
            switch (nValue)
            {
                case 0:
                    str = "2.5K";
                    break;

                case 1:
                    str = "5K";
                    break;

                case 2:
                    str = "6.25K";
                    break;

                case 3:
                    str = "10K";
                    break;

                case 4:
                    str = "12.5K";
                    break;

                case 5:
                    str = "25K";
                    break;

                case 6:
                    str = "50K";
                    break;

                case 7:
                    str = "100K";
                    break;

                // Any index outside 0 to 7, negative ones included, shows as "2.5K", the same
                // label as index 0.
                default:
                    str = "2.5K";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Formats the scramble frequency code. Codes 1 to 8 give 3000 + code × 100 Hz, so 1 gives
        /// "3100Hz" and 8 gives "3800Hz". Code 0 and any code above 8 give the off label in the
        /// current language. This order matches LoadComboBox's list for right configuration row 15,
        /// which puts OFF at index 0 and 3100Hz to 3800Hz at indexes 1 to 8, so the stored code and
        /// the combo index are the same number.
        /// </summary>
        private string GetScrambleFreq(int nValue)
        {
            // Only 0 and codes above 8 take this path; codes 1 to 8 go to the arithmetic below.
            if ((nValue == 0) || (nValue > 8))
            {
                if (ShareData.English)
                {
                    return "OFF";
                }
                return"关";
            }
            // The int sum is turned into a string by the concatenation, e.g. code 5 gives 3500 and
            // then "3500Hz".
            return ((3000 + (nValue * 100)) + "Hz");
        }

        /// <summary>
        /// Sets up the form's grids and then wires up one drop-down combo per editable grid. Each
        /// combo is set to DropDownList, so the user can only pick from the items LoadComboBox
        /// fills in and cannot type free text. It starts hidden and is added to its grid's Controls
        /// collection, so its position is measured within that grid. Its selection-change and
        /// lost-focus events go to that combo's own handlers.
        /// </summary>
        private void InitForm()
        {
            // Must come first: InitGrid creates the rows that InitReadOnly and the rest of the
            // form index into.
            this.InitGrid();

            // Main channel grid combo, shared by all of that grid's list-valued columns and
            // refilled by LoadComboBox case 0.
            this.cmb_Main.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_Main.Visible = false;
            // Handlers are added with +=, so a second call to InitForm would subscribe each
            // handler again and it would then run twice per event.
            this.cmb_Main.SelectedIndexChanged += new EventHandler(this.cmb_Main_SelectedIndexChanged);
            this.cmb_Main.LostFocus += new EventHandler(this.cmb_Main_LostFocus);
            this.dgvMain.Controls.Add(this.cmb_Main);

            // Left configuration combo, refilled by LoadComboBox case 1 according to
            // configurationLeftRow.
            this.cmb_ConfigurationLeft.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationLeft.Visible = false;
            this.cmb_ConfigurationLeft.SelectedIndexChanged += new EventHandler(this.cmb_ConfigurationLeft_SelectedIndexChanged);
            this.cmb_ConfigurationLeft.LostFocus += new EventHandler(this.cmb_ConfigurationLeft_LostFocus);
            this.dgvConfigurationLeft.Controls.Add(this.cmb_ConfigurationLeft);

            // Right configuration combo, refilled by LoadComboBox case 2 according to
            // configurationRightRow.
            this.cmb_ConfigurationRight.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_ConfigurationRight.Visible = false;
            this.cmb_ConfigurationRight.SelectedIndexChanged += new EventHandler(this.cmb_ConfigurationRight_SelectedIndexChanged);
            this.cmb_ConfigurationRight.LostFocus += new EventHandler(this.cmb_ConfigurationRight_LostFocus);
            this.dgvConfigurationRight.Controls.Add(this.cmb_ConfigurationRight);

            // VFO mode combo, which always gets the same four-item list from LoadComboBox case 3.
            this.cmb_VFOMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_VFOMode.Visible = false;
            this.cmb_VFOMode.SelectedIndexChanged += new EventHandler(this.cmb_VFOMode_SelectedIndexChanged);
            this.cmb_VFOMode.LostFocus += new EventHandler(this.cmb_VFOMode_LostFocus);
            this.dgvVFOMode.Controls.Add(this.cmb_VFOMode);

            // VFO channel combo, filled by LoadComboBox case 4 with CH-001 to CH-999.
            this.cmb_VFOCh.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_VFOCh.Visible = false;
            this.cmb_VFOCh.SelectedIndexChanged += new EventHandler(this.cmb_VFOCh_SelectedIndexChanged);
            this.cmb_VFOCh.LostFocus += new EventHandler(this.cmb_VFOCh_LostFocus);
            this.dgvVFOCh.Controls.Add(this.cmb_VFOCh);

            // VFO settings combo, filled by LoadComboBox case 5 according to VFOSettingRow.
            this.cmb_VFOSetting.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_VFOSetting.Visible = false;
            this.cmb_VFOSetting.SelectedIndexChanged += new EventHandler(this.cmb_VFOSetting_SelectedIndexChanged);
            this.cmb_VFOSetting.LostFocus += new EventHandler(this.cmb_VFOSetting_LostFocus);
            this.dgvVFOSetting.Controls.Add(this.cmb_VFOSetting);
        }

        /// <summary>
        /// Gives each grid its fixed row count and row-header width, and stops the user from
        /// resizing any of those rows. The counts set here are what later code depends on: 999
        /// channel rows, 23 rows in each configuration grid, 1 row each for VFO mode and channel,
        /// 10 VFO setting rows and 20 call rows. It ends by calling InitReadOnly, which indexes
        /// these rows and so needs them to exist.
        /// </summary>
        private void InitGrid()
        {
            //--------------------------------------------------------主列表 开始 
            this.dgvMain.RowHeadersWidth = 55;
            // 999 rows, one per channel; this matches the CH-001 to CH-999 lists that LoadComboBox
            // builds.
            this.dgvMain.RowCount = 999;
            // The loop bound must match RowCount above; a larger bound would index a row that does
            // not exist and throw.
            for (int i = 0; i < 999; i++)
            {
                this.dgvMain.Rows[i].Resizable = DataGridViewTriState.False;
            }
            //--------------------------------------------------------主列表 结束
            //--------------------------------------------------------配置列表 开始
            this.dgvConfigurationLeft.RowHeadersWidth = 200;
            // Both configuration grids get 23 rows; LoadComboBox uses configurationLeftRow values
            // 0 to 22 and InitReadOnly walks all 23 rows of the right grid.
            this.dgvConfigurationLeft.RowCount = 23;

            this.dgvConfigurationRight.RowHeadersWidth = 200;
            this.dgvConfigurationRight.RowCount = 23;

            // One loop covers both grids because they have the same row count.
            for (int i = 0; i < 23; i++)
            {
                this.dgvConfigurationLeft.Rows[i].Resizable = DataGridViewTriState.False;
                this.dgvConfigurationRight.Rows[i].Resizable = DataGridViewTriState.False;
            }
            //--------------------------------------------------------配置列表 结束
            //--------------------------------------------------------VFO列表 开始
            this.dgvVFOMode.RowHeadersWidth = 150;
            // VFO mode and VFO channel are single-row grids, so only row 0 needs locking.
            this.dgvVFOMode.RowCount = 1;
            this.dgvVFOMode.Rows[0].Resizable = DataGridViewTriState.False;

            this.dgvVFOCh.RowHeadersWidth = 150;
            this.dgvVFOCh.RowCount = 1;
            this.dgvVFOCh.Rows[0].Resizable = DataGridViewTriState.False;

            this.dgvVFOSetting.RowHeadersWidth = 150;
            // Ten VFO setting rows; InitReadOnly and LoadComboBox case 5 use row indexes 0 to 9.
            this.dgvVFOSetting.RowCount = 10;
            for (int i = 0; i < 10; i++)
            {
                this.dgvVFOSetting.Rows[i].Resizable = DataGridViewTriState.False;
            }
            //--------------------------------------------------------VFO列表 结束
            //--------------------------------------------------------选呼列表 开始
            this.dgvCall.RowHeadersWidth = 100;
            // Twenty call rows, the same count as the 1 to 20 group list built in InitCombobox.
            this.dgvCall.RowCount = 20;
            for (int i = 0; i < 20; i++)
            {
                this.dgvCall.Rows[i].Resizable = DataGridViewTriState.False;
            }
            //--------------------------------------------------------选呼列表 结束
            this.InitReadOnly();
        }

        /// <summary>
        /// Decides which cells the user may type into directly. In the main grid, every column from
        /// 0 to 8 except 0, 1 and 8 is set read-only, and sorting is turned off for all nine
        /// columns. In the right configuration grid, column 0 is read-only in every row except 13
        /// and 14. In the VFO settings grid, columns 0 and 1 are read-only in every row except 0
        /// and 1. The column loop assumes dgvMain already has at least nine columns; otherwise
        /// Columns[i] throws.
        /// </summary>
        private void InitReadOnly()
        {
            //主列表
            for (int i = 0; i < 9; i++)
            {
                if (i != 0 && i != 1 && i != 8)//第一列是编号
                {
                    this.dgvMain.Columns[i].ReadOnly = true;
                }
                // Sorting is disabled for every column, editable or not. Because rows are
                // addressed by index, a user sort would reorder channels away from their row
                // positions.
                this.dgvMain.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            //右配置
            for (int i = 0; i < 23; i++)
            {
                // Rows 13 and 14 stay editable as text; LoadComboBox case 2 adds no items for
                // these rows, so they are the right-grid rows that are not edited through the
                // drop-down.
                if (i != 13 && i != 14)
                {
                    // Indexer order is [column, row], so this is column 0 of row i.
                    this.dgvConfigurationRight[0, i].ReadOnly = true;
                }
            }

            //VFO设置
            for (int i = 0; i < 10; i++)
            {
                // Rows 0 and 1 stay editable in both columns; LoadComboBox case 5 also has no list
                // for these rows.
                if (i != 0 && i != 1)
                {
                    this.dgvVFOSetting[0, i].ReadOnly = true;
                    this.dgvVFOSetting[1, i].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Fills the three fixed combos for programmable key 1, programmable key 3 and the current
        /// group in the active language. Each list is cleared first, so calling it again (for
        /// example after the language flag changes) replaces the items instead of adding to them.
        /// Both branches add items in the same order, so a stored index selects the same function
        /// in either language: PF1 has 2 items, PF3 has 8 with index 0 meaning no function, and the
        /// group list holds "1" to "20" at indexes 0 to 19.
        /// </summary>
        private void InitCombobox()
        {
            if (ShareData.English)
            {
                this.cmbPF1DEFI.Items.Clear();
                this.cmbPF1DEFI.Items.Add("Select Call");//选呼
                this.cmbPF1DEFI.Items.Add("Vice-Fre TX");//副频发射

                this.cmbPF3DEFI.Items.Clear();
                this.cmbPF3DEFI.Items.Add("UNDEF"); //无定义
                this.cmbPF3DEFI.Items.Add("Scan"); //扫描
                this.cmbPF3DEFI.Items.Add("Lamp"); //长灯
                this.cmbPF3DEFI.Items.Add("Alarm");//远程报警
                this.cmbPF3DEFI.Items.Add("SOS"); //SOS报警
                this.cmbPF3DEFI.Items.Add("Radio");//收音机
                this.cmbPF3DEFI.Items.Add("VOX"); //声控开关
                this.cmbPF3DEFI.Items.Add("High/Low Power"); //高低功率

                this.cmbCurrentGroup.Items.Clear();
                // Item i holds the text i + 1, so the selected index is one less than the group
                // number shown.
                for (int i = 0; i < 20; i++)
                {
                    this.cmbCurrentGroup.Items.Add((i + 1).ToString());
                }
            }
            else
            {
                this.cmbPF1DEFI.Items.Clear();
                this.cmbPF1DEFI.Items.Add("选呼");//选呼
                this.cmbPF1DEFI.Items.Add("副频发射");//副频发射

                this.cmbPF3DEFI.Items.Clear();
                this.cmbPF3DEFI.Items.Add("无定义"); //无定义
                this.cmbPF3DEFI.Items.Add("扫描"); //扫描
                this.cmbPF3DEFI.Items.Add("长灯"); //长灯
                this.cmbPF3DEFI.Items.Add("远程报警");//远程报警
                this.cmbPF3DEFI.Items.Add("SOS报警"); //SOS报警
                this.cmbPF3DEFI.Items.Add("收音机");//收音机
                this.cmbPF3DEFI.Items.Add("声控开关"); //声控开关
                this.cmbPF3DEFI.Items.Add("高低功率"); //高低功率

                // The group list is the same in both languages, since it holds only digits.
                this.cmbCurrentGroup.Items.Clear();
                for (int i = 0; i < 20; i++)
                {
                    this.cmbCurrentGroup.Items.Add((i + 1).ToString());
                }
            }
        }

        /// <summary>
        /// Refills the shared combo cmb_Temp with the choices for the cell being edited. index
        /// picks the grid (0 main, 1 left configuration, 2 right configuration, 3 VFO mode, 4 VFO
        /// channel, 5 VFO setting), and the matching column or row field picks the list within that
        /// grid. A null combo or an index outside 0 to 5 returns before anything is cleared, so the
        /// combo keeps its old items. Otherwise the items are always cleared, and a column or row
        /// with no list leaves the combo empty. Lists that contain no language-specific text are
        /// added before the language branch, so they appear in either language.
        /// </summary>
        private void LoadComboBox(ComboBox cmb_Temp, int index)
        {
            if (cmb_Temp == null)
            {
                return;
            }
            if (index < 0 || index > 5)
            {
                return;
            }
            cmb_Temp.Items.Clear();
            // Shared loop counter for all the numbered lists below; each loop sets its own start
            // value.
            int num = 0;
            switch (index)
            {
                //主菜单
                case 0:
                    {
                        // Two columns use the tone list built by LoadQTDQT.
                        if (this.mainColumn == 2 || this.mainColumn == 3)
                        {
                            LoadQTDQT(cmb_Temp);
                        }
                        
                        // Language-independent list, so it is added before the English check.
                        if (this.mainColumn == 6)//同时发送DTMF
                        {
                            cmb_Temp.Items.Add("QT");
                            cmb_Temp.Items.Add("QT+DTMF");
                            cmb_Temp.Items.Add("QT*DTMF");
                        }

                        // Columns 4, 5 and 7 have two-item lists where index 0 is the low, narrow
                        // or off choice and index 1 the high, wide or on choice, in both
                        // languages. Columns 0, 1 and 8 fall through every branch and leave the
                        // combo empty; InitReadOnly keeps those columns typeable.
                        if (ShareData.English)
                        {
                            if (this.mainColumn == 4)
                            {
                                cmb_Temp.Items.Add("Low");
                                cmb_Temp.Items.Add("High");
                            }
                            if (this.mainColumn == 5)
                            {
                                cmb_Temp.Items.Add("Narrow");
                                cmb_Temp.Items.Add("Wide");
                            }
                            if (this.mainColumn == 7)
                            {
                                cmb_Temp.Items.Add("OFF");
                                cmb_Temp.Items.Add("ON");
                            }
                        }
                        else
                        {
                            if (this.mainColumn == 4)
                            {
                                cmb_Temp.Items.Add("低");
                                cmb_Temp.Items.Add("高");
                            }
                            if (this.mainColumn == 5)
                            {
                                cmb_Temp.Items.Add("窄带");
                                cmb_Temp.Items.Add("宽带");
                            }
                            if (this.mainColumn == 7)
                            {
                                cmb_Temp.Items.Add("关");
                                cmb_Temp.Items.Add("开");
                            }
                        }
                        break;
                    }
                //左配置
                case 1:
                    {
                        // The channel list is the same in both languages, so it comes before the
                        // English check. Index i holds channel i + 1, e.g. index 6 is "CH-007"
                        // from the D3 zero-padded format.
                        if (this.configurationLeftRow == 22)//信道速编
                        {
                            for (num = 1; num <= 999; num++)
                            {
                                cmb_Temp.Items.Add(string.Format("CH-{0:D3}", num));
                            }
                        }

                        if (ShareData.English)
                        {
                            // All these rows are plain on/off switches with OFF at index 0 and ON
                            // at index 1.
                            if ((this.configurationLeftRow == 0) || (this.configurationLeftRow == 1)
                                || (this.configurationLeftRow == 6) || (this.configurationLeftRow == 7)
                                || (this.configurationLeftRow == 8) || (this.configurationLeftRow == 9)
                                || (this.configurationLeftRow == 10) || (this.configurationLeftRow == 13)
                                || (this.configurationLeftRow == 19) || (this.configurationLeftRow == 20)
                                || (this.configurationLeftRow == 21))
                            {
                                cmb_Temp.Items.Add("OFF");
                                cmb_Temp.Items.Add("ON");
                            }

                            if (this.configurationLeftRow == 2)
                            {
                                cmb_Temp.Items.Add("CHINESE");
                                cmb_Temp.Items.Add("ENGLISH");
                            }

                            // Forty steps of 15 seconds: index 0 is "15S" and index 39 is "600S",
                            // so the seconds value is (index + 1) × 15.
                            if (this.configurationLeftRow == 3)
                            {
                                for (num = 1; num <= 40; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}S", num * 15));
                                }
                            }

                            // OFF at index 0 and then 1S to 10S, so the index equals the number of
                            // seconds.
                            if ((this.configurationLeftRow == 4) || (this.configurationLeftRow == 16))
                            {
                                cmb_Temp.Items.Add("OFF");
                                for (num = 1; num <= 10; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}S", num));
                                }
                            }

                            if (this.configurationLeftRow == 5)
                            {
                                cmb_Temp.Items.Add("OFF");
                                cmb_Temp.Items.Add("BOT");
                                cmb_Temp.Items.Add("EOT");
                                cmb_Temp.Items.Add("BOTH");
                            }

                            // Here the order runs ON, then 1S to 20S at indexes 1 to 20, then OFF
                            // at index 21; ON comes first and OFF last, unlike the other lists.
                            if (this.configurationLeftRow == 11)
                            {
                                cmb_Temp.Items.Add("ON");
                                for (num = 1; num <= 20; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}S", num));
                                }
                                cmb_Temp.Items.Add("OFF");
                            }

                            if (this.configurationLeftRow == 12)
                            {
                                cmb_Temp.Items.Add("OFF");
                                cmb_Temp.Items.Add("DT-ST");
                                cmb_Temp.Items.Add("ANI-ST");
                                cmb_Temp.Items.Add("DT+ANI");
                            }

                            // Thirty steps of 100 ms: index 0 is "100ms" and index 29 is "3000ms".
                            if (this.configurationLeftRow == 14)
                            {
                                for (num = 1; num <= 30; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}ms", num * 100));
                                }
                            }

                            // Unlike row 5, this list has no OFF entry, so index 0 is BOT.
                            if (this.configurationLeftRow == 15)
                            {
                                cmb_Temp.Items.Add("BOT");
                                cmb_Temp.Items.Add("EOT");
                                cmb_Temp.Items.Add("BOTH");
                            }

                            if (this.configurationLeftRow == 17)
                            {
                                cmb_Temp.Items.Add("TO");
                                cmb_Temp.Items.Add("CO");
                                cmb_Temp.Items.Add("SE");
                            }

                            // OFF at index 0 and then levels 1 to 10, so the index equals the
                            // level.
                            if (this.configurationLeftRow == 18)
                            {
                                cmb_Temp.Items.Add("OFF");
                                for (num = 1; num <= 10; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}Level", num));
                                }
                            }
                        }
                        else
                        {
                            // Chinese branch: the same rows, the same item counts and the same
                            // order as the English branch above, so the two can be swapped without
                            // moving any index.
                            if ((this.configurationLeftRow == 0) || (this.configurationLeftRow == 1)
                                || (this.configurationLeftRow == 6) || (this.configurationLeftRow == 7)
                                || (this.configurationLeftRow == 8) || (this.configurationLeftRow == 9)
                                || (this.configurationLeftRow == 10) || (this.configurationLeftRow == 13)
                                || (this.configurationLeftRow == 19) || (this.configurationLeftRow == 20)
                                || (this.configurationLeftRow == 21))
                            {
                                cmb_Temp.Items.Add("关");
                                cmb_Temp.Items.Add("开");
                            }

                            if (this.configurationLeftRow == 2)
                            {
                                cmb_Temp.Items.Add("中文");
                                cmb_Temp.Items.Add("英文");
                            }

                            if (this.configurationLeftRow == 3)
                            {
                                for (num = 1; num <= 40; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}秒", num * 15));
                                }
                            }

                            if ((this.configurationLeftRow == 4) || (this.configurationLeftRow == 16))
                            {
                                cmb_Temp.Items.Add("关");
                                for (num = 1; num <= 10; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}秒", num));
                                }
                            }

                            if (this.configurationLeftRow == 5)
                            {
                                cmb_Temp.Items.Add("关");
                                cmb_Temp.Items.Add("起始");
                                cmb_Temp.Items.Add("结束");
                                cmb_Temp.Items.Add("起始+结束");
                            }

                            // As in English, on comes first and off last, with 1 to 20 seconds
                            // between them.
                            if (this.configurationLeftRow == 11)
                            {
                                cmb_Temp.Items.Add("开");
                                for (num = 1; num <= 20; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}秒", num));
                                }
                                cmb_Temp.Items.Add("关");
                            }

                            if (this.configurationLeftRow == 12)
                            {
                                cmb_Temp.Items.Add("关");
                                cmb_Temp.Items.Add("按键侧音");
                                cmb_Temp.Items.Add("身份码侧音");
                                cmb_Temp.Items.Add("按键侧音+身份码侧音");
                            }

                            if (this.configurationLeftRow == 14)
                            {
                                for (num = 1; num <= 30; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}毫秒", num * 100));
                                }
                            }

                            if (this.configurationLeftRow == 15)
                            {
                                cmb_Temp.Items.Add("起始");
                                cmb_Temp.Items.Add("结束");
                                cmb_Temp.Items.Add("起始+结束");
                            }

                            if (this.configurationLeftRow == 17)
                            {
                                cmb_Temp.Items.Add("时间");
                                cmb_Temp.Items.Add("载波");
                                cmb_Temp.Items.Add("搜索");
                            }

                            if (this.configurationLeftRow == 18)
                            {
                                cmb_Temp.Items.Add("关");
                                for (num = 1; num <= 10; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}级", num));
                                }
                            }
                        }
                        break;
                    }
                //右配置
                case 2:
                    {
                        // Four fixed tone frequencies with no language-specific text, added before
                        // the language branch.
                        if (this.configurationRightRow == 6)
                        {
                            cmb_Temp.Items.Add("1750");
                            cmb_Temp.Items.Add("2100");
                            cmb_Temp.Items.Add("1000");
                            cmb_Temp.Items.Add("1450");
                        }

                        if (ShareData.English)
                        {
                            // Plain on/off rows with OFF at index 0.
                            if ((this.configurationRightRow == 2) || (this.configurationRightRow == 3)
                                || (this.configurationRightRow == 7) || (this.configurationRightRow == 9))
                            {
                                cmb_Temp.Items.Add("OFF");
                                cmb_Temp.Items.Add("ON");
                            }

                            if (this.configurationRightRow == 0)
                            {
                                cmb_Temp.Items.Add("Radio");
                                cmb_Temp.Items.Add("RPT Mode");
                            }

                            if (this.configurationRightRow == 1)
                            {
                                cmb_Temp.Items.Add("X-DIRPT");
                                cmb_Temp.Items.Add("X-TWRPT");
                            }

                            // The counter runs from 5 to 50, giving 46 items from "50ms" to
                            // "500ms" in 10 ms steps, so index i means (i + 5) × 10 ms.
                            if ((this.configurationRightRow == 4) || (this.configurationRightRow == 5))
                            {
                                for (num = 5; num <= 50; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}ms", num * 10));
                                }
                            }

                            // OFF at index 0, then 100 ms to 5000 ms in 100 ms steps, so index i
                            // (1 to 50) means i × 100 ms.
                            if (this.configurationRightRow == 8)
                            {
                                cmb_Temp.Items.Add("OFF");
                                for (num = 1; num <= 50; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}ms", num * 100));
                                }
                            }

                            if (this.configurationRightRow == 10)
                            {
                                cmb_Temp.Items.Add("RX QT/DT-MEM");
                                cmb_Temp.Items.Add("TX QT/DT-MEM");
                                cmb_Temp.Items.Add("RX&TX QT/DT-MEM");
                            }

                            if (this.configurationRightRow == 11)
                            {
                                cmb_Temp.Items.Add("OFF");
                                cmb_Temp.Items.Add("TX");
                                cmb_Temp.Items.Add("RX");
                                cmb_Temp.Items.Add("TX&RX");
                            }

                            if (this.configurationRightRow == 12)
                            {
                                cmb_Temp.Items.Add("MSG");
                                cmb_Temp.Items.Add("BATT-V");
                            }

                            //扰码频率
                            if (this.configurationRightRow == 15)
                            {
                                cmb_Temp.Items.Add("OFF");
                                for (num = 1; num <= 8; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}Hz", 3000 + (num * 100)));
                                }
                            }
                        }
                        else
                        {
                            // Chinese branch: the same rows and item order as the English branch
                            // above.
                            if ((this.configurationRightRow == 2) || (this.configurationRightRow == 3)
                                || (this.configurationRightRow == 7) || (this.configurationRightRow == 9))
                            {
                                cmb_Temp.Items.Add("关");
                                cmb_Temp.Items.Add("开");
                            }

                            if (this.configurationRightRow == 0)
                            {
                                cmb_Temp.Items.Add("对讲机模式");
                                cmb_Temp.Items.Add("中转模式");
                            }

                            if (this.configurationRightRow == 1)
                            {
                                cmb_Temp.Items.Add("跨段单向中转");
                                cmb_Temp.Items.Add("跨段双向中转");
                            }

                            // The same 46-step range as in English, 50 to 500 ms.
                            if ((this.configurationRightRow == 4) || (this.configurationRightRow == 5))
                            {
                                for (num = 5; num <= 50; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}毫秒", num * 10));
                                }
                            }

                            if (this.configurationRightRow == 8)
                            {
                                cmb_Temp.Items.Add("关");
                                for (num = 1; num <= 50; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}毫秒", num * 100));
                                }
                            }

                            if (this.configurationRightRow == 10)
                            {
                                cmb_Temp.Items.Add("接收保存");
                                cmb_Temp.Items.Add("发送保存");
                                cmb_Temp.Items.Add("接收&发送保存");
                            }

                            if (this.configurationRightRow == 11)
                            {
                                cmb_Temp.Items.Add("关");
                                cmb_Temp.Items.Add("发射");
                                cmb_Temp.Items.Add("接收");
                                cmb_Temp.Items.Add("发射&接收");
                            }

                            if (this.configurationRightRow == 12)
                            {
                                cmb_Temp.Items.Add("开机画面");
                                cmb_Temp.Items.Add("电池电压");
                            }

                            //扰码频率
                            if (this.configurationRightRow == 15)
                            {
                                cmb_Temp.Items.Add("关");
                                for (num = 1; num <= 8; num++)
                                {
                                    cmb_Temp.Items.Add(string.Format("{0}Hz", 3000 + (num * 100)));
                                }
                            }
                        }
                        break;
                    }
                //VFO总模式
                case 3:
                    {
                        // Four display modes in a fixed order; index 0 is frequency (VFO) mode in
                        // both languages.
                        if (ShareData.English)
                        {
                            cmb_Temp.Items.Add("VFO");//VFO模式
                            cmb_Temp.Items.Add("CH");//信道模式
                            cmb_Temp.Items.Add("CH+Freq");//信道+频率
                            cmb_Temp.Items.Add("CH+Name");//信道+信道名称
                        }
                        else
                        {
                            cmb_Temp.Items.Add("频率模式");//VFO模式
                            cmb_Temp.Items.Add("信道号");//信道模式
                            cmb_Temp.Items.Add("信道号+频率");//信道+频率
                            cmb_Temp.Items.Add("信道号+信道名称");//信道+信道名称
                        }
                        break;
                    }
                //VFO总信道
                case 4:
                    {
                        // The same 999-entry channel list as left configuration row 22, so index i
                        // means channel i + 1.
                        for (num = 1; num <= 999; num++)
                        {
                            cmb_Temp.Items.Add(string.Format("CH-{0:D3}", num));
                        }
                        break;
                    }

                //VFO设置
                case 5:
                    {
                        // Same tone list source as main columns 2 and 3.
                        if ((this.VFOSettingRow == 2) || (this.VFOSettingRow == 3)) //亚音
                        {
                            LoadQTDQT(cmb_Temp);
                        }
                        if (this.VFOSettingRow == 6)
                        {
                            cmb_Temp.Items.Add("QT");
                            cmb_Temp.Items.Add("QT+DTMF");
                            cmb_Temp.Items.Add("QT*DTMF");
                        }
                        // The same eight step sizes, in the same order, that GetSteppedFrequency
                        // decodes, so the selected index can be passed to it directly.
                        if (this.VFOSettingRow == 8)
                        {
                            cmb_Temp.Items.Add("2.5K");
                            cmb_Temp.Items.Add("5K");
                            cmb_Temp.Items.Add("6.25K");
                            cmb_Temp.Items.Add("10K");
                            cmb_Temp.Items.Add("12.5K");
                            cmb_Temp.Items.Add("25K");
                            cmb_Temp.Items.Add("50K");
                            cmb_Temp.Items.Add("100K");
                        }
                        // Digits 0 to 9, so the index equals the value shown.
                        if (this.VFOSettingRow == 9)
                        {
                            for (num = 0; num <= 9; num++)
                            {
                                cmb_Temp.Items.Add(num.ToString());
                            }
                        }

                        // Rows 4, 5 and 7 match main columns 4 and 5 and the direction labels of
                        // GetDirections. Rows 0 and 1 match no branch and get no items.
                        if (ShareData.English)
                        {
                            if ((this.VFOSettingRow == 4))
                            {
                                cmb_Temp.Items.Add("Low");
                                cmb_Temp.Items.Add("High");
                            }
                            if ((this.VFOSettingRow == 5))
                            {
                                cmb_Temp.Items.Add("Narrow");
                                cmb_Temp.Items.Add("Wide");
                            }
                            // Order OFF, plus, minus is the 0 to 2 order GetDirections reads from
                            // bits 5 and 6.
                            if ((this.VFOSettingRow == 7))
                            {
                                cmb_Temp.Items.Add("OFF");
                                cmb_Temp.Items.Add("Plus Shift");
                                cmb_Temp.Items.Add("Minus Shift");
                            }
                        }
                        else
                        {
                            if ((this.VFOSettingRow == 4))
                            {
                                cmb_Temp.Items.Add("低");
                                cmb_Temp.Items.Add("高");
                            }
                            if ((this.VFOSettingRow == 5))
                            {
                                cmb_Temp.Items.Add("窄带");
                                cmb_Temp.Items.Add("宽带");
                            }
                            if ((this.VFOSettingRow == 7))
                            {
                                cmb_Temp.Items.Add("关");
                                cmb_Temp.Items.Add("加频");
                                cmb_Temp.Items.Add("减频");
                            }
                        }
                        break;
                    }
                // Never reached, because the range check at the top already returns for any index
                // outside 0 to 5.
                default:
                    {
                        return;
                    }
            }
        }
    }
}
