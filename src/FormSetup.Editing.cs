/*
 * Fills drop-down lists, overlays one of six combo boxes on the current cell of a grid, and writes
 * edited values into the shared byte buffer ShareData.DataList. EditCell is the entry point: for
 * each grid it keeps the last row and column in fields, hides or repositions that grid's combo
 * box, and, for the main grid only, commits the last recorded cell through CheckValue once there
 * is no current cell. CheckValue parses, clamps and rounds a number, shows it back in the grid and
 * stores it as four big-endian bytes inside the 16-byte record of that row. SaveName and
 * SavePassword clear a fixed-size slot, then copy the Encoding.Default bytes of the text into it,
 * blanking the source field when the text is too long. All four methods write straight into
 * DataList at fixed offsets, so the layouts here must stay in step with every other code that
 * reads or writes that buffer.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace T650UV

{
public partial class FormSetup : Form

{

    /// <summary>
    /// Rebuilds the item list of the given combo box in a fixed order: one "off" entry, then 50
    /// numeric strings, then 114 DN-prefixed codes, then the same 114 numbers with a DI prefix. The
    /// positions are therefore 0 for the off entry, 1 to 50 for the numbers, 51 to 164 for DN and
    /// 165 to 278 for DI. Any code that relies on an item's index shifts if an entry is inserted or
    /// removed.
    /// </summary>
    private void LoadQTDQT(ComboBox cmb_Temp)

    {

        // Clearing first lets this method be called again on the same combo box without
        // duplicating the list.
        cmb_Temp.Items.Clear();

        // Only the text of the first entry depends on the language flag, so index 0 is the off
        // entry in both languages and every later index is the same.
        if (ShareData.English)
        {

            cmb_Temp.Items.Add("None");

        }
        else
        {

            cmb_Temp.Items.Add("关");

        }

        cmb_Temp.Items.Add("67.0");

        cmb_Temp.Items.Add("69.3");

        cmb_Temp.Items.Add("71.9");

        cmb_Temp.Items.Add("74.4");

        cmb_Temp.Items.Add("77.0");

        cmb_Temp.Items.Add("79.7");

        cmb_Temp.Items.Add("82.5");

        cmb_Temp.Items.Add("85.4");

        cmb_Temp.Items.Add("88.5");

        cmb_Temp.Items.Add("91.5");

        cmb_Temp.Items.Add("94.8");

        cmb_Temp.Items.Add("97.4");

        cmb_Temp.Items.Add("100.0");

        cmb_Temp.Items.Add("103.5");

        cmb_Temp.Items.Add("107.2");

        cmb_Temp.Items.Add("110.9");

        cmb_Temp.Items.Add("114.8");

        cmb_Temp.Items.Add("118.8");

        cmb_Temp.Items.Add("123.0");

        cmb_Temp.Items.Add("127.3");

        cmb_Temp.Items.Add("131.8");

        cmb_Temp.Items.Add("136.5");

        cmb_Temp.Items.Add("141.3");

        cmb_Temp.Items.Add("146.2");

        cmb_Temp.Items.Add("151.4");

        cmb_Temp.Items.Add("156.7");

        cmb_Temp.Items.Add("159.8");

        cmb_Temp.Items.Add("162.2");

        cmb_Temp.Items.Add("165.5");

        cmb_Temp.Items.Add("167.9");

        cmb_Temp.Items.Add("171.3");

        cmb_Temp.Items.Add("173.8");

        cmb_Temp.Items.Add("177.3");

        cmb_Temp.Items.Add("179.9");

        cmb_Temp.Items.Add("183.5");

        cmb_Temp.Items.Add("186.2");

        cmb_Temp.Items.Add("189.9");

        cmb_Temp.Items.Add("192.8");

        cmb_Temp.Items.Add("196.6");

        cmb_Temp.Items.Add("199.5");

        cmb_Temp.Items.Add("203.5");

        cmb_Temp.Items.Add("206.5");

        cmb_Temp.Items.Add("210.7");

        cmb_Temp.Items.Add("218.1");

        cmb_Temp.Items.Add("225.7");

        cmb_Temp.Items.Add("229.1");

        cmb_Temp.Items.Add("233.6");

        cmb_Temp.Items.Add("241.8");

        cmb_Temp.Items.Add("250.3");

        cmb_Temp.Items.Add("254.1");

        // The DN block lists 114 three-digit codes in ascending order. The DI block below repeats
        // exactly these numbers in the same order, so entry 51 + k and entry 165 + k share their
        // digits.
        cmb_Temp.Items.Add("DN023");

        cmb_Temp.Items.Add("DN025");

        cmb_Temp.Items.Add("DN026");

        cmb_Temp.Items.Add("DN031");

        cmb_Temp.Items.Add("DN032");

        cmb_Temp.Items.Add("DN036");

        cmb_Temp.Items.Add("DN043");

        cmb_Temp.Items.Add("DN047");

        cmb_Temp.Items.Add("DN050");

        cmb_Temp.Items.Add("DN051");

        cmb_Temp.Items.Add("DN053");

        cmb_Temp.Items.Add("DN054");

        cmb_Temp.Items.Add("DN055");

        cmb_Temp.Items.Add("DN065");

        cmb_Temp.Items.Add("DN071");

        cmb_Temp.Items.Add("DN072");

        cmb_Temp.Items.Add("DN073");

        cmb_Temp.Items.Add("DN074");

        cmb_Temp.Items.Add("DN114");

        cmb_Temp.Items.Add("DN115");

        cmb_Temp.Items.Add("DN116");

        cmb_Temp.Items.Add("DN122");

        cmb_Temp.Items.Add("DN125");

        cmb_Temp.Items.Add("DN131");

        cmb_Temp.Items.Add("DN132");

        cmb_Temp.Items.Add("DN134");

        cmb_Temp.Items.Add("DN135");

        cmb_Temp.Items.Add("DN143");

        cmb_Temp.Items.Add("DN145");

        cmb_Temp.Items.Add("DN152");

        cmb_Temp.Items.Add("DN155");

        cmb_Temp.Items.Add("DN156");

        cmb_Temp.Items.Add("DN162");

        cmb_Temp.Items.Add("DN165");

        cmb_Temp.Items.Add("DN172");

        cmb_Temp.Items.Add("DN174");

        cmb_Temp.Items.Add("DN205");

        cmb_Temp.Items.Add("DN212");

        cmb_Temp.Items.Add("DN217");

        cmb_Temp.Items.Add("DN223");

        cmb_Temp.Items.Add("DN225");

        cmb_Temp.Items.Add("DN226");

        cmb_Temp.Items.Add("DN243");

        cmb_Temp.Items.Add("DN244");

        cmb_Temp.Items.Add("DN245");

        cmb_Temp.Items.Add("DN246");

        cmb_Temp.Items.Add("DN251");

        cmb_Temp.Items.Add("DN252");

        cmb_Temp.Items.Add("DN254");

        cmb_Temp.Items.Add("DN255");

        cmb_Temp.Items.Add("DN261");

        cmb_Temp.Items.Add("DN263");

        cmb_Temp.Items.Add("DN265");

        cmb_Temp.Items.Add("DN266");

        cmb_Temp.Items.Add("DN271");

        cmb_Temp.Items.Add("DN274");

        cmb_Temp.Items.Add("DN305");

        cmb_Temp.Items.Add("DN306");

        cmb_Temp.Items.Add("DN311");

        cmb_Temp.Items.Add("DN315");

        cmb_Temp.Items.Add("DN325");

        cmb_Temp.Items.Add("DN331");

        cmb_Temp.Items.Add("DN332");

        cmb_Temp.Items.Add("DN343");

        cmb_Temp.Items.Add("DN345");

        cmb_Temp.Items.Add("DN346");

        cmb_Temp.Items.Add("DN351");

        cmb_Temp.Items.Add("DN356");

        cmb_Temp.Items.Add("DN364");

        cmb_Temp.Items.Add("DN365");

        cmb_Temp.Items.Add("DN371");

        cmb_Temp.Items.Add("DN411");

        cmb_Temp.Items.Add("DN412");

        cmb_Temp.Items.Add("DN413");

        cmb_Temp.Items.Add("DN423");

        cmb_Temp.Items.Add("DN425");

        cmb_Temp.Items.Add("DN431");

        cmb_Temp.Items.Add("DN432");

        cmb_Temp.Items.Add("DN445");

        cmb_Temp.Items.Add("DN446");

        cmb_Temp.Items.Add("DN452");

        cmb_Temp.Items.Add("DN454");

        cmb_Temp.Items.Add("DN455");

        cmb_Temp.Items.Add("DN462");

        cmb_Temp.Items.Add("DN464");

        cmb_Temp.Items.Add("DN465");

        cmb_Temp.Items.Add("DN466");

        cmb_Temp.Items.Add("DN503");

        cmb_Temp.Items.Add("DN506");

        cmb_Temp.Items.Add("DN516");

        cmb_Temp.Items.Add("DN523");

        cmb_Temp.Items.Add("DN526");

        cmb_Temp.Items.Add("DN532");

        cmb_Temp.Items.Add("DN534");

        cmb_Temp.Items.Add("DN546");

        cmb_Temp.Items.Add("DN565");

        cmb_Temp.Items.Add("DN606");

        cmb_Temp.Items.Add("DN612");

        cmb_Temp.Items.Add("DN624");

        cmb_Temp.Items.Add("DN627");

        cmb_Temp.Items.Add("DN631");

        cmb_Temp.Items.Add("DN632");

        cmb_Temp.Items.Add("DN645");

        cmb_Temp.Items.Add("DN654");

        cmb_Temp.Items.Add("DN662");

        cmb_Temp.Items.Add("DN664");

        cmb_Temp.Items.Add("DN703");

        cmb_Temp.Items.Add("DN712");

        cmb_Temp.Items.Add("DN723");

        cmb_Temp.Items.Add("DN731");

        cmb_Temp.Items.Add("DN732");

        cmb_Temp.Items.Add("DN734");

        cmb_Temp.Items.Add("DN743");

        cmb_Temp.Items.Add("DN754");

        // Mirror of the DN block with the DI prefix. Keep the two blocks the same length and order
        // when editing either one.
        cmb_Temp.Items.Add("DI023");

        cmb_Temp.Items.Add("DI025");

        cmb_Temp.Items.Add("DI026");

        cmb_Temp.Items.Add("DI031");

        cmb_Temp.Items.Add("DI032");

        cmb_Temp.Items.Add("DI036");

        cmb_Temp.Items.Add("DI043");

        cmb_Temp.Items.Add("DI047");

        cmb_Temp.Items.Add("DI050");

        cmb_Temp.Items.Add("DI051");

        cmb_Temp.Items.Add("DI053");

        cmb_Temp.Items.Add("DI054");

        cmb_Temp.Items.Add("DI055");

        cmb_Temp.Items.Add("DI065");

        cmb_Temp.Items.Add("DI071");

        cmb_Temp.Items.Add("DI072");

        cmb_Temp.Items.Add("DI073");

        cmb_Temp.Items.Add("DI074");

        cmb_Temp.Items.Add("DI114");

        cmb_Temp.Items.Add("DI115");

        cmb_Temp.Items.Add("DI116");

        cmb_Temp.Items.Add("DI122");

        cmb_Temp.Items.Add("DI125");

        cmb_Temp.Items.Add("DI131");

        cmb_Temp.Items.Add("DI132");

        cmb_Temp.Items.Add("DI134");

        cmb_Temp.Items.Add("DI135");

        cmb_Temp.Items.Add("DI143");

        cmb_Temp.Items.Add("DI145");

        cmb_Temp.Items.Add("DI152");

        cmb_Temp.Items.Add("DI155");

        cmb_Temp.Items.Add("DI156");

        cmb_Temp.Items.Add("DI162");

        cmb_Temp.Items.Add("DI165");

        cmb_Temp.Items.Add("DI172");

        cmb_Temp.Items.Add("DI174");

        cmb_Temp.Items.Add("DI205");

        cmb_Temp.Items.Add("DI212");

        cmb_Temp.Items.Add("DI217");

        cmb_Temp.Items.Add("DI223");

        cmb_Temp.Items.Add("DI225");

        cmb_Temp.Items.Add("DI226");

        cmb_Temp.Items.Add("DI243");

        cmb_Temp.Items.Add("DI244");

        cmb_Temp.Items.Add("DI245");

        cmb_Temp.Items.Add("DI246");

        cmb_Temp.Items.Add("DI251");

        cmb_Temp.Items.Add("DI252");

        cmb_Temp.Items.Add("DI254");

        cmb_Temp.Items.Add("DI255");

        cmb_Temp.Items.Add("DI261");

        cmb_Temp.Items.Add("DI263");

        cmb_Temp.Items.Add("DI265");

        cmb_Temp.Items.Add("DI266");

        cmb_Temp.Items.Add("DI271");

        cmb_Temp.Items.Add("DI274");

        cmb_Temp.Items.Add("DI305");

        cmb_Temp.Items.Add("DI306");

        cmb_Temp.Items.Add("DI311");

        cmb_Temp.Items.Add("DI315");

        cmb_Temp.Items.Add("DI325");

        cmb_Temp.Items.Add("DI331");

        cmb_Temp.Items.Add("DI332");

        cmb_Temp.Items.Add("DI343");

        cmb_Temp.Items.Add("DI345");

        cmb_Temp.Items.Add("DI346");

        cmb_Temp.Items.Add("DI351");

        cmb_Temp.Items.Add("DI356");

        cmb_Temp.Items.Add("DI364");

        cmb_Temp.Items.Add("DI365");

        cmb_Temp.Items.Add("DI371");

        cmb_Temp.Items.Add("DI411");

        cmb_Temp.Items.Add("DI412");

        cmb_Temp.Items.Add("DI413");

        cmb_Temp.Items.Add("DI423");

        cmb_Temp.Items.Add("DI425");

        cmb_Temp.Items.Add("DI431");

        cmb_Temp.Items.Add("DI432");

        cmb_Temp.Items.Add("DI445");

        cmb_Temp.Items.Add("DI446");

        cmb_Temp.Items.Add("DI452");

        cmb_Temp.Items.Add("DI454");

        cmb_Temp.Items.Add("DI455");

        cmb_Temp.Items.Add("DI462");

        cmb_Temp.Items.Add("DI464");

        cmb_Temp.Items.Add("DI465");

        cmb_Temp.Items.Add("DI466");

        cmb_Temp.Items.Add("DI503");

        cmb_Temp.Items.Add("DI506");

        cmb_Temp.Items.Add("DI516");

        cmb_Temp.Items.Add("DI523");

        cmb_Temp.Items.Add("DI526");

        cmb_Temp.Items.Add("DI532");

        cmb_Temp.Items.Add("DI534");

        cmb_Temp.Items.Add("DI546");

        cmb_Temp.Items.Add("DI565");

        cmb_Temp.Items.Add("DI606");

        cmb_Temp.Items.Add("DI612");

        cmb_Temp.Items.Add("DI624");

        cmb_Temp.Items.Add("DI627");

        cmb_Temp.Items.Add("DI631");

        cmb_Temp.Items.Add("DI632");

        cmb_Temp.Items.Add("DI645");

        cmb_Temp.Items.Add("DI654");

        cmb_Temp.Items.Add("DI662");

        cmb_Temp.Items.Add("DI664");

        cmb_Temp.Items.Add("DI703");

        cmb_Temp.Items.Add("DI712");

        cmb_Temp.Items.Add("DI723");

        cmb_Temp.Items.Add("DI731");

        cmb_Temp.Items.Add("DI732");

        cmb_Temp.Items.Add("DI734");

        cmb_Temp.Items.Add("DI743");

        cmb_Temp.Items.Add("DI754");

    }



    /// <summary>
    /// Handles a cell change in one of six grids, chosen by index: 0 main, 1 configuration left, 2
    /// configuration right, 3 VFO mode, 4 VFO channel, 5 VFO setting. Each case follows the same
    /// pattern. If the row differs from the one recorded last time, the grid's combo box is hidden.
    /// The new row and column are recorded. If the cell qualifies, LoadComboBox fills the combo
    /// box, which is then sized to the cell, given the cell's text and focused; otherwise it is
    /// hidden. The recorded row and column fields are also read by the commit path for grid 0.
    /// </summary>
    private void EditCell(DataGridView dgv_Temp, int index)

    {

        // A null grid is ignored, so callers need no guard of their own.
        if (dgv_Temp == null)

        {

            return;

        }



        // Only indices 0 to 5 have a combo box and position fields; any other index does nothing.
        if ((index < 0) || (index > 5))

        {

            return;

        }



        // A grid with no current cell means the selection has left the grid. For the main grid
        // this is when the edit of the last recorded cell is committed. For the other five grids
        // nothing is committed here.
        if (dgv_Temp.CurrentCell == null)

        {

            if (index == 0)

            {

                string strTemp = "";

                // A null cell value is passed on as an empty string, which CheckValue treats as
                // clearing the field rather than as a number.
                if (dgv_Temp[mainColumn, mainRow].Value != null)

                    strTemp = dgv_Temp[mainColumn, mainRow].Value.ToString();

                // Commits using the row and column recorded by the last case 0 call, not the
                // current cell, which no longer exists at this point.
                CheckValue(mainRow, mainColumn, strTemp);



                // Setting both fields to -1 marks that nothing is pending. Because -1 never equals
                // a real row index, the next selection in the main grid also hides the combo box
                // first.
                mainRow = -1;

                mainColumn = -1;

            }



            return;

        }



        // Any exception from layout, LoadComboBox or cell access is reported to the user through
        // ShowInfo and is not rethrown, so a failed overlay leaves the grid usable.
        try

        {

            switch (index)

            {

                case 0:

                    // Moving to a different row hides the combo box left over from the previous
                    // row before the new position is handled.
                    if (mainRow != dgv_Temp.CurrentCell.RowIndex)

                    {

                        cmb_Main.Visible = false;

                        dgv_Temp.Focus();

                    }



                    mainRow = dgv_Temp.CurrentCell.RowIndex;

                    mainColumn = dgv_Temp.CurrentCell.ColumnIndex;

                    // Only columns 2 to 7 of the main grid are edited through the drop-down.
                    // Columns 0, 1 and 8 are typed directly into the grid, and CheckValue and
                    // SaveName handle those.
                    if ((mainColumn >= 2) && (mainColumn <= 7))

                    {

                        // A row whose first column is empty has no entry yet, so it gets no
                        // drop-down for its option columns.
                        if ((dgvMain[0, mainRow].Value == null) || (dgvMain[0, mainRow].Value.ToString() == ""))

                        {

                            return;

                        }



                        // The full display rectangle of the cell (cutOverflow false) sets the
                        // combo box's position and size, so the combo box covers the cell exactly.
                        Rectangle rectangle = dgv_Temp.GetCellDisplayRectangle(dgv_Temp.CurrentCell.ColumnIndex, dgv_Temp.CurrentCell.RowIndex, false);

                        // Items are loaded before Text is set, so the cell's current value is
                        // applied against the freshly filled list.
                        LoadComboBox(cmb_Main, index);

                        string strValue = "";

                        if (dgv_Temp.CurrentCell.Value != null)

                        {

                            strValue = dgv_Temp.CurrentCell.Value.ToString();

                        }

                        cmb_Main.Text = strValue;

                        cmb_Main.Left = rectangle.Left;

                        cmb_Main.Top = rectangle.Top;

                        cmb_Main.Width = rectangle.Width;

                        cmb_Main.Height = rectangle.Height;



                        dgv_Temp.Focus();

                        cmb_Main.Visible = true;

                        cmb_Main.Focus();

                    }

                    else

                    {

                        cmb_Main.Visible = false;

                        dgv_Temp.Focus();

                    }



                    break;



                case 1:

                    if (configurationLeftRow != dgv_Temp.CurrentCell.RowIndex)

                    {

                        cmb_ConfigurationLeft.Visible = false;

                        dgv_Temp.Focus();

                    }



                    configurationLeftRow = dgv_Temp.CurrentCell.RowIndex;

                    configurationLeftColumn = dgv_Temp.CurrentCell.ColumnIndex;

                    // In the left configuration grid, only column 0 is edited through the
                    // drop-down.
                    if (configurationLeftColumn == 0)

                    {

                        Rectangle rectangle = dgv_Temp.GetCellDisplayRectangle(dgv_Temp.CurrentCell.ColumnIndex, dgv_Temp.CurrentCell.RowIndex, false);

                        LoadComboBox(cmb_ConfigurationLeft, index);

                        string strValue = "";

                        if (dgv_Temp.CurrentCell.Value != null)

                        {

                            strValue = dgv_Temp.CurrentCell.Value.ToString();

                        }

                        cmb_ConfigurationLeft.Text = strValue;

                        cmb_ConfigurationLeft.Left = rectangle.Left;

                        cmb_ConfigurationLeft.Top = rectangle.Top;

                        cmb_ConfigurationLeft.Width = rectangle.Width;

                        cmb_ConfigurationLeft.Height = rectangle.Height;



                        dgv_Temp.Focus();

                        cmb_ConfigurationLeft.Visible = true;

                        cmb_ConfigurationLeft.Focus();

                    }

                    else

                    {

                        cmb_ConfigurationLeft.Visible = false;

                        dgv_Temp.Focus();

                    }



                    break;



                case 2:

                    if (configurationRightRow != dgv_Temp.CurrentCell.RowIndex)

                    {

                        cmb_ConfigurationRight.Visible = false;

                        dgv_Temp.Focus();

                    }



                    configurationRightRow = dgv_Temp.CurrentCell.RowIndex;

                    configurationRightColumn = dgv_Temp.CurrentCell.ColumnIndex;

                    if (configurationRightColumn == 0)

                    {

                        // Only rows 0 to 12 and row 15 of column 0 use the drop-down. Rows 13 and
                        // 14 stay free text, and those are the two rows that SavePassword stores.
                        // Every other row falls through to the hide below.
                        if ((configurationRightRow <= 12) || (configurationRightRow == 15))

                        {

                            Rectangle rectangle = dgv_Temp.GetCellDisplayRectangle(dgv_Temp.CurrentCell.ColumnIndex, dgv_Temp.CurrentCell.RowIndex, false);

                            LoadComboBox(cmb_ConfigurationRight, index);

                            string strValue = "";

                            if (dgv_Temp.CurrentCell.Value != null)

                            {

                                strValue = dgv_Temp.CurrentCell.Value.ToString();

                            }

                            cmb_ConfigurationRight.Text = strValue;

                            cmb_ConfigurationRight.Left = rectangle.Left;

                            cmb_ConfigurationRight.Top = rectangle.Top;

                            cmb_ConfigurationRight.Width = rectangle.Width;

                            cmb_ConfigurationRight.Height = rectangle.Height;



                            dgv_Temp.Focus();

                            cmb_ConfigurationRight.Visible = true;

                            cmb_ConfigurationRight.Focus();



                            // This break leaves the switch from inside the nested ifs, so only the
                            // cases that showed the combo box skip the hide that follows.
                            break;

                        }

                    }



                    cmb_ConfigurationRight.Visible = false;

                    dgv_Temp.Focus();

                    break;



                case 3:

                    if (VFOModeRow != dgv_Temp.CurrentCell.RowIndex)

                    {

                        cmb_VFOMode.Visible = false;

                        dgv_Temp.Focus();

                    }



                    VFOModeRow = dgv_Temp.CurrentCell.RowIndex;

                    VFOModeColumn = dgv_Temp.CurrentCell.ColumnIndex;

                    // Both columns 0 and 1 of the VFO mode grid use the drop-down. LoadComboBox
                    // receives index 3 for either column.
                    if ((VFOModeColumn == 0) || (VFOModeColumn == 1))

                    {

                        Rectangle rectangle = dgv_Temp.GetCellDisplayRectangle(dgv_Temp.CurrentCell.ColumnIndex, dgv_Temp.CurrentCell.RowIndex, false);

                        LoadComboBox(cmb_VFOMode, index);

                        string strValue = "";

                        if (dgv_Temp.CurrentCell.Value != null)

                        {

                            strValue = dgv_Temp.CurrentCell.Value.ToString();

                        }

                        cmb_VFOMode.Text = strValue;

                        cmb_VFOMode.Left = rectangle.Left;

                        cmb_VFOMode.Top = rectangle.Top;

                        cmb_VFOMode.Width = rectangle.Width;

                        cmb_VFOMode.Height = rectangle.Height;



                        dgv_Temp.Focus();

                        cmb_VFOMode.Visible = true;

                        cmb_VFOMode.Focus();

                    }

                    else

                    {

                        cmb_VFOMode.Visible = false;

                        dgv_Temp.Focus();

                    }



                    break;





                case 4:

                    if (VFOChRow != dgv_Temp.CurrentCell.RowIndex)

                    {

                        cmb_VFOCh.Visible = false;

                        dgv_Temp.Focus();

                    }



                    VFOChRow = dgv_Temp.CurrentCell.RowIndex;

                    VFOChColumn = dgv_Temp.CurrentCell.ColumnIndex;

                    // As in the VFO mode grid, columns 0 and 1 both get the drop-down.
                    if ((VFOChColumn == 0) || (VFOChColumn == 1))

                    {

                        Rectangle rectangle = dgv_Temp.GetCellDisplayRectangle(dgv_Temp.CurrentCell.ColumnIndex, dgv_Temp.CurrentCell.RowIndex, false);

                        LoadComboBox(cmb_VFOCh, index);

                        string strValue = "";

                        if (dgv_Temp.CurrentCell.Value != null)

                        {

                            strValue = dgv_Temp.CurrentCell.Value.ToString();

                        }

                        cmb_VFOCh.Text = strValue;

                        cmb_VFOCh.Left = rectangle.Left;

                        cmb_VFOCh.Top = rectangle.Top;

                        cmb_VFOCh.Width = rectangle.Width;

                        cmb_VFOCh.Height = rectangle.Height;



                        dgv_Temp.Focus();

                        cmb_VFOCh.Visible = true;

                        cmb_VFOCh.Focus();

                    }

                    else

                    {

                        cmb_VFOCh.Visible = false;

                        dgv_Temp.Focus();

                    }



                    break;



                case 5:

                    if (VFOSettingRow != dgv_Temp.CurrentCell.RowIndex)

                    {

                        cmb_VFOSetting.Visible = false;

                        dgv_Temp.Focus();

                    }



                    VFOSettingRow = dgv_Temp.CurrentCell.RowIndex;

                    VFOSettingColumn = dgv_Temp.CurrentCell.ColumnIndex;

                    // Rows 0 and 1 of the VFO setting grid never get a drop-down. From row 2 on,
                    // columns 0 and 1 do.
                    if (VFOSettingRow > 1)

                    {

                        if ((VFOSettingColumn == 0) || (VFOSettingColumn == 1))

                        {

                            Rectangle rectangle = dgv_Temp.GetCellDisplayRectangle(dgv_Temp.CurrentCell.ColumnIndex, dgv_Temp.CurrentCell.RowIndex, false);

                            LoadComboBox(cmb_VFOSetting, index);

                            string strValue = "";

                            if (dgv_Temp.CurrentCell.Value != null)

                            {

                                strValue = dgv_Temp.CurrentCell.Value.ToString();

                            }

                            cmb_VFOSetting.Text = strValue;

                            cmb_VFOSetting.Left = rectangle.Left;

                            cmb_VFOSetting.Top = rectangle.Top;

                            cmb_VFOSetting.Width = rectangle.Width;

                            cmb_VFOSetting.Height = rectangle.Height;



                            dgv_Temp.Focus();

                            cmb_VFOSetting.Visible = true;

                            cmb_VFOSetting.Focus();

                            // Exits the switch only after the combo box was shown. Rows 0 and 1,
                            // and columns other than 0 and 1, reach the hide below.
                            break;

                        }

                    }



                    cmb_VFOSetting.Visible = false;

                    dgv_Temp.Focus();

                    break;

            }

        }

        catch (System.Exception ex)

        {
            // Only the message text is shown. The position fields have already been updated for
            // the new cell even if the overlay failed.
            ShowInfo(ex.Message);

        }

    }



    /// <summary>
    /// Validates and stores a value typed into column 0 or 1 of dgvMain for the given row. Each row
    /// owns a 16-byte record in DataList. Bytes 0 to 3 hold the column 0 value and bytes 4 to 7 the
    /// column 1 value, both as big-endian integers of value × 100000. Empty text clears the field.
    /// A first value entered in column 0 also fills the default options of the row.
    /// </summary>
    private void CheckValue(int row, int col, string content)

    {

        // The record base is built from a high and a low byte plus 16 bytes per row. For example,
        // row 3 starts 48 bytes after the base.
        int nOffset = ShareData.cnChannelListStartH * 256 + ShareData.cnChannelListStartL + row * 16;



        // Empty text is a deletion, not an invalid number, so it is handled before any parsing.
        if (string.IsNullOrEmpty(content))

        {

            // Clearing column 0 removes the whole row: columns 1 and 8 become read-only and
            // ClearRow resets the rest.
            if (col == 0)

            {

                dgvMain[1, row].ReadOnly = true;

                dgvMain[8, row].ReadOnly = true;

                ClearRow(row);

            }



            // Clearing column 1 blanks column 3 and resets only the bytes of this field. Bytes 4
            // to 7 become 0xFF and bytes 10 and 11 become zero, while bytes 0 to 3 keep their
            // value.
            if (col == 1)

            {

                dgvMain[3, row].Value = "";

                for (int n = 4; n < 8; n++)

                {

                    ShareData.DataList[nOffset + n] = 0xff;

                }



                ShareData.DataList[nOffset + 10] = 0x00;
                ShareData.DataList[nOffset + 11] = 0x00;

            }



            return;

        }



        // A lone "." is shorthand for the lowest allowed value, formatted the same way as a typed
        // number.
        if (content == ".")

        {

            content = string.Format("{0:F5}", ShareData.RadioFreqLow);

        }



        double nTemp = 0;

        uint dwFreq = 0;

        byte[] bData = null;

        try

        {

            // Text that does not parse becomes 0, which the clamp below then raises to
            // RadioFreqLow. Bad input is therefore stored as the lower limit and no error is
            // shown.
            nTemp = double.Parse(content);

        }

        catch

        {

            nTemp = 0;

        }



        // Out-of-range values are clamped, not rejected. Anything above RadioFreqHigh becomes
        // RadioFreqHigh, and anything below RadioFreqLow becomes RadioFreqLow.
        if ((nTemp > ShareData.RadioFreqHigh) || (nTemp < ShareData.RadioFreqLow))

        {

            if (nTemp > ShareData.RadioFreqHigh)

            {

                nTemp = ShareData.RadioFreqHigh;

            }

            else

            {

                nTemp = ShareData.RadioFreqLow;

            }

        }



        // Rounds to five decimals and puts that text into the current cell of dgvMain, so the grid
        // shows exactly what is stored.
        content = string.Format("{0:F5}", nTemp);

        dgvMain.CurrentCell.Value = content;

        // Reparsing the rounded text makes the stored number match the displayed five-decimal
        // value instead of the unrounded input.
        nTemp = double.Parse(content);



        if (col == 0)

        {
            // An empty column 2 marks a row that had no entry before. Only then are the option
            // columns filled with defaults and the fixed bytes 8 to 13 of the record set; an
            // existing row keeps its options.
            if ((dgvMain[2, row].Value == null) || (dgvMain[2, row].Value.ToString() == ""))
            {

                if (ShareData.English)
                {

                    dgvMain[2, row].Value = "None";

                    dgvMain[3, row].Value = "None";

                    dgvMain[4, row].Value = "High";

                    dgvMain[5, row].Value = "Wide";

                    dgvMain[6, row].Value = "QT";

                    dgvMain[7, row].Value = "ON";

                }
                else
                {

                    dgvMain[2, row].Value = "关";

                    dgvMain[3, row].Value = "关";

                    dgvMain[4, row].Value = "高";

                    dgvMain[5, row].Value = "宽带";

                    dgvMain[6, row].Value = "QT";

                    dgvMain[7, row].Value = "开";

                }



                dgvMain[8, row].Value = "";

                // Column 8 becomes editable only once the row has a value in column 0. Clearing
                // column 0 above makes it read-only again.
                dgvMain[8, row].ReadOnly = false;



                ShareData.DataList[nOffset + 8] = 0x00;

                ShareData.DataList[nOffset + 9] = 0x00;

                ShareData.DataList[nOffset + 10] = 0x00;

                ShareData.DataList[nOffset + 11] = 0x00;

                ShareData.DataList[nOffset + 12] = 0x02;

                ShareData.DataList[nOffset + 13] = 0x21;

                // Besides the 16-byte record, each row also has one byte in a separate table at
                // 0x6281 + row, set here for new entries only.
                ShareData.DataList[0x6281 + row] = 0x9e;

            }



            // Scaled to an integer count of 1/100000 units. For example, 100.00000 becomes
            // 10000000 (0x00989680).
            nTemp = nTemp * 100000;

            dwFreq = System.Convert.ToUInt32(nTemp.ToString());

            bData = System.BitConverter.GetBytes(dwFreq);

            // BitConverter returns the bytes least significant first on little-endian machines, so
            // writing index 3 first stores the value big-endian. The example 10000000 is stored as
            // 00 98 96 80 in bytes 0 to 3.
            ShareData.DataList[nOffset + 0] = bData[3];

            ShareData.DataList[nOffset + 1] = bData[2];

            ShareData.DataList[nOffset + 2] = bData[1];

            ShareData.DataList[nOffset + 3] = bData[0];

            // If column 1 is still empty, it takes the same text and value as column 0 and becomes
            // editable. nTemp is already scaled here, so it is converted without a second
            // multiplication.
            if ((dgvMain[1, row].Value == null) || (dgvMain[1, row].Value.ToString() == ""))

            {

                dgvMain[1, row].ReadOnly = false;

                dgvMain[1, row].Value = content;



                dwFreq = System.Convert.ToUInt32(nTemp.ToString());

                bData = System.BitConverter.GetBytes(dwFreq);

                ShareData.DataList[nOffset + 4] = bData[3];

                ShareData.DataList[nOffset + 5] = bData[2];

                ShareData.DataList[nOffset + 6] = bData[1];

                ShareData.DataList[nOffset + 7] = bData[0];

            }

        }



        // Updates only bytes 4 to 7. nTemp is not yet scaled in this branch, so the multiplication
        // by 100000 happens inline below.
        if (col == 1)

        {
            // Gives column 3 its off text when it is empty, so a value in column 1 always comes
            // with a displayed option.
            if (dgvMain[3, row].Value.ToString() == "")
            {
                if (ShareData.English)
                {
                    dgvMain[3, row].Value = "None";
                }
                else
                {
                    dgvMain[3, row].Value = "关";
                }
            }



            dwFreq = System.Convert.ToUInt32((nTemp * 100000).ToString());

            bData = System.BitConverter.GetBytes(dwFreq);

            ShareData.DataList[nOffset + 4] = bData[3];

            ShareData.DataList[nOffset + 5] = bData[2];

            ShareData.DataList[nOffset + 6] = bData[1];

            ShareData.DataList[nOffset + 7] = bData[0];

        }

    }



    /// <summary>
    /// Writes text into one of three fixed slots, chosen by nType. Type 0 is an 8-byte slot per
    /// dgvMain row at the channel name base, pre-filled with 0. Type 1 is a 6-byte slot per dgvCall
    /// row from offset 256, pre-filled with 0xFF. Type 2 is one 16-byte slot at 0x381 for
    /// txtDisplayEdit, pre-filled with 0xFF. Only these three values of nType are handled.
    /// </summary>
    private void SaveName(int row, int col, string content, int nType)
    {

        int nOffset = 0;

        int i = 0;

        if (nType == 0)
        {

            // Row n of dgvMain starts at the name base plus 8 × n. The slot is zeroed first, so a
            // shorter new name leaves no bytes of the old one behind.
            nOffset = ShareData.cnChannelNameStartH * 256 + ShareData.cnChannelNameStartL + row * 8;

            for (i = 0; i < 8; i++)
            {
                ShareData.DataList[nOffset + i] = 0;
            }

        }

        if (nType == 1)
        {

            // Row n of dgvCall starts at 256 + 6 × n. For example, row 2 covers offsets 268 to
            // 273.
            nOffset = 256 + row * 6;

            for (i = 0; i < 6; i++)
            {
                ShareData.DataList[nOffset + i] = 0xff;
            }

        }

        if (nType == 2)
        {

            nOffset = 0x381;

            for (i = 0; i < 16; i++)
            {
                ShareData.DataList[nOffset + i] = 0xff;
            }

        }



        // The slot has already been cleared, so empty text leaves it filled with 0 or 0xFF, which
        // is how a deleted name is stored.
        if (string.IsNullOrEmpty(content))
        {

            return;

        }



        byte[] bData = null;

        if (nType == 0)
        {

            // Encoding.Default uses the system code page, so the limit counts bytes, not
            // characters. A multi-byte character can push a short-looking name over 8.
            bData = System.Text.Encoding.Default.GetBytes(content);

            // Text that is too long is rejected by blanking the cell. The slot stays cleared, so
            // the stored and displayed values both end up empty.
            if (bData.Length > 8)
            {
                dgvMain[col, row].Value = "";

                return;

            }

        }



        if (nType == 1)
        {

            // Same byte-length rule as type 0, with a limit of 6 and dgvCall as the field that is
            // blanked.
            bData = System.Text.Encoding.Default.GetBytes(content);

            if (bData.Length > 6)
            {
                dgvCall[col, row].Value = "";

                return;

            }

        }



        if (nType == 2)
        {

            byte[] bDataName = System.Text.Encoding.Default.GetBytes(content);

            if (bDataName.Length > 16)
            {

                txtDisplayEdit.Text = "";

                return;

            }



            // Adds one terminating zero byte when there is room. For example, 5 bytes of text give
            // a 6-byte array ending in 0. Text of exactly 16 bytes fills the slot with no
            // terminator.
            bData = new byte[System.Math.Min(bDataName.Length + 1, 16)];

            System.Array.Copy(bDataName, bData, bDataName.Length);

            // When fewer than 16 bytes are copied, the array has one spare byte at index Length,
            // and that byte receives the terminator.
            if (bDataName.Length < 16)
            {

                bData[bDataName.Length] = 0;

            }

        }



        // Types 0 and 1 are copied without a terminator, so any unused bytes keep the fill value
        // written above: 0 for names, 0xFF for dgvCall.
        System.Array.Copy(bData, 0, ShareData.DataList, nOffset, bData.Length);

    }



    /// <summary>
    /// Stores the text of dgvConfigurationRight row 13 or 14 in one of two adjacent 6-byte slots,
    /// at 0x3a2 and 0x3a8. The slot is always reset to 0xFF first. Unused bytes stay 0xFF, so
    /// "1234" is stored as 31 32 33 34 FF FF.
    /// </summary>
    private void SavePassword(int row, int col, string content)
    {

        int nOffset = 0;

        // Only rows 13 and 14 select a slot. For any other row the offset stays 0.
        if (row == 13)
        {
            nOffset = 0x3a2;
        }

        if (row == 14)
        {
            nOffset = 0x3a8;
        }



        // The reset runs before the empty check, so empty text is stored as six 0xFF bytes.
        for (int i = 0; i < 6; i++)
        {

            ShareData.DataList[nOffset + i] = 0xff;

        }



        if (string.IsNullOrEmpty(content))
        {

            return;

        }



        byte[] bData = System.Text.Encoding.Default.GetBytes(content);

        // As in SaveName, the limit applies to encoded bytes. Text that is too long blanks the
        // cell and leaves the slot all 0xFF.
        if (bData.Length > 6)
        {
            dgvConfigurationRight[col, row].Value = "";

            return;

        }



        System.Array.Copy(bData, 0, ShareData.DataList, nOffset, bData.Length);

    }

}
}
