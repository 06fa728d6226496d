/*
 * Lets the user pick a serial port. On load it sets the title and button text for the chosen
 * language, then tries to open each port name the system reports. Only when the open succeeds does
 * it enable the radio button named "rbn" plus that port name, and it then checks the button for
 * ShareData.CommPort. On OK the checked button's text is stored in ShareData.CommPort and in the
 * ini file, and the dialog closes with DialogResult.OK.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace T650UV
{
    public partial class FormCom: Form
    {
        public FormCom()
        {
            InitializeComponent();
        }

        //语言
        private void LoadLanguage()
        {
            if (ShareData.English)
            {
                this.Text = "Port";
                btnOk.Text = "OK";
            }
            else
            {
                this.Text = "端口选择";
                btnOk.Text = "确定";
            }
        }
        //获取所有串口
        private void GetAllComm()
        {
            SerialPort sp = null;
            string[] ports = SerialPort.GetPortNames();
            foreach (string pName in ports)
            {
                try
                {
                    // Opening the port tests whether it can be used. If another program holds it,
                    // the open throws, so its button stays disabled and ShareData.ErrorInfo keeps
                    // only the last failure's message.
                    sp = new SerialPort(pName);
                    sp.Open();
                    if (sp.IsOpen)
                    {
                        sp.Close();
                        EnabledRadio(pName);
                    }
                }
                catch (Exception ex)
                {
                    ShareData.ErrorInfo = ex.Message;
                }
            }              
            // SelectCom ignores Enabled, so the stored port is checked even when its open test
            // failed.
            SelectCom(ShareData.CommPort);
        }
        
        //显示提示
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

        //启用串口单选框
        private void EnabledRadio(string com)
        {
            if (String.IsNullOrEmpty(com))
                return;
            // For example, "COM3" becomes "rbnCOM3". Only the form's direct controls are searched,
            // and names must match exactly, so a port with no button (e.g. COM21) is ignored.
            string radio = "rbn" + com;
            foreach (Control c in this.Controls)
            {
                if (c.Name == radio)
                {
                    c.Enabled = true;
                    break;
                }
            }
        }

        //选中串口
        private void SelectCom(string com)
        {
            if (String.IsNullOrEmpty(com))
                return;
            string radio = "rbn" + com;
            foreach (Control c in this.Controls)
            {
                if (c.Name == radio)
                {
                    ((RadioButton)c).Checked = true;
                    break;
                }
            }
        }

        //获取选择的串口
        private string GetSelect()
        {
            string str = "";
            string com = "";
            foreach (Control c in this.Controls)
            {
                com = c.Name;
                // The prefix test skips btnOk before the cast to RadioButton. The button's Text,
                // e.g. "COM12", is what gets returned.
                if (com.Length > 6 && c.Name.Substring(0, 6) == "rbnCOM")
                {
                    if (((RadioButton)c).Checked)
                    {
                        str = ((RadioButton)c).Text;
                        break;
                    }
                }
            }
            return str;
        }

        //加载事件
        private void FormCom_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            GetAllComm();
        }

        //确定
        private void btnOk_Click(object sender, EventArgs e)
        {
            string str = GetSelect();
            // An empty result means no button is checked.
            if (String.IsNullOrEmpty(str))
            {
                if (ShareData.English)
                    ShowInfo("Select the serial port");
                else
                    ShowInfo("请选择端口");
                return;
            }

            ShareData.CommPort = str;
            IniFile ini = new IniFile(ShareData.GetIniPath());
            ini.IniWriteValue("Setup", "ComPort", ShareData.CommPort);

            // A ShowDialog caller sees OK only on this path. Closing the dialog any other way
            // leaves CommPort unchanged.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
