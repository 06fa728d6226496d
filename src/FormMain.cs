/*
 * Main MDI window: it hosts the setup form maximized, switches menu text between English and
 * Chinese, and reads or writes the radio on a background thread. StartProgram wires
 * ProgramThread's info and progress events and starts the thread. Each event is marshalled to the
 * UI thread with BeginInvoke, and the first info event of a run is kept in programResult. When the
 * worker returns, EndProgram shows that result. Editing commands first commit any open grid cell
 * edit.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace T650UV
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FormMain : Form
    {
        private FormSetup formSetup;
        /// <summary>
        /// This is reset to null at each start. Only the UI thread touches it, because the info
        /// handler sets it inside BeginInvoke.
        /// </summary>
        private InfoEventArgs programResult;    //本次读写的结果,失败原因只提示一次

        public FormMain()
        {
            InitializeComponent();
        }

        //语言
        private void LoadLanguage()
        {
            if (ShareData.English)
            {
                this.Text = "T650UV Programming Software";
                mnuPort.Text = "Port";
                mnuRead.Text = "Read";
                mnuWrite.Text = "Write";
                mnuEdit.Text = "Edit";
                mnuCopy.Text = "Copy";
                mnuCut.Text = "Cut";
                mnuPaste.Text = "Paste";
                mnuClear.Text = "Clear";
                mnuLanguage.Text = "Language";
                mnuExit.Text = "Exit";
            }
            else
            {
                this.Text = "T650UV 写频软件";
                mnuPort.Text = "端口";
                mnuRead.Text = "读频";
                mnuWrite.Text = "写频";
                mnuEdit.Text = "编辑";
                mnuCopy.Text = "复制";
                mnuCut.Text = "剪切";
                mnuPaste.Text = "粘贴";
                mnuClear.Text = "清除";
                mnuLanguage.Text = "语言";
                mnuExit.Text = "退出";
            }
        }

        //加载事件
        private void FormMain_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            formSetup = new FormSetup();
            formSetup.MdiParent = this;
            formSetup.WindowState = FormWindowState.Maximized;
            formSetup.Show();
        }

        //关闭之前允许参数窗体关闭
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShareData.ExitApp = true;
        }

        //端口
        private void mnuPort_Click(object sender, EventArgs e)
        {
            using (FormCom frm = new FormCom())
            {
                frm.ShowDialog(this);
            }
        }

        //读频
        private void mnuRead_Click(object sender, EventArgs e)
        {
            StartProgram(true);
        }

        //写频
        private void mnuWrite_Click(object sender, EventArgs e)
        {
            StartProgram(false);
        }

        //在后台线程读写对讲机
        private void StartProgram(bool read)
        {
            // Commits any in-progress grid cell edit so the run does not start with an uncommitted
            // value.
            EndCellEdit();
            // Both menus stay disabled until EndProgram, so a second run cannot start while one is
            // active.
            mnuRead.Enabled = false;
            mnuWrite.Enabled = false;
            progressBar.Value = 0;
            programResult = null;
            ProgramThread programThread = new ProgramThread(this, "");
            programThread.OnInfoEvent += new ProgramThread.InfoEventHandler(programThread_OnInfoEvent);
            programThread.OnProgressEvent += new ProgramThread.ProgressEventHandler(programThread_OnProgressEvent);
            Thread thread = new Thread(() =>
            {
                if (read)
                    programThread.ProgramReadThread();
                else
                    programThread.ProgramWriteThread();
                // This is queued after the read or write returns. BeginInvoke messages run in
                // order, so EndProgram follows any updates this thread queued earlier.
                this.BeginInvoke(new MethodInvoker(() => EndProgram(read)));
            });
            // As a background thread, it does not keep the process alive after the main window
            // closes.
            thread.IsBackground = true;
            thread.Start();
        }

        private void programThread_OnProgressEvent(object sender, ProgressEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() => progressBar.Value = e.Progress));
        }

        private void programThread_OnInfoEvent(object sender, InfoEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // Keeps only the first message of a run and ignores later ones, so one run shows a
                // single prompt.
                if (programResult == null)
                    programResult = e;
            }));
        }

        //读写结束:成功后显示读到的数据,失败时提示原因
        private void EndProgram(bool read)
        {
            mnuRead.Enabled = true;
            mnuWrite.Enabled = true;
            string info = programResult.Info;
            // InfoType 4 replaces the stored text with a fixed success message. Any other type
            // shows the stored Info text as the reason. A successful read reloads the setup form's
            // settings first.
            if (programResult.InfoType == 4)
            {
                if (read)
                {
                    formSetup.LoadConfig();
                    info = ShareData.English ? "Read successfully!" : "读频成功！";
                }
                else
                {
                    info = ShareData.English ? "Write successfully!" : "写频成功！";
                }
            }
            MessageBox.Show(info, ShareData.English ? "System prompts" : "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //结束单元格编辑
        private void EndCellEdit()
        {
            // While a cell is being edited, the active control is the editing control and not the
            // grid, so the grid is reached through EditingControlDataGridView. Otherwise the
            // active control itself is checked as a grid, and anything else is ignored.
            IDataGridViewEditingControl edit = formSetup.ActiveControl as IDataGridViewEditingControl;
            DataGridView grid = edit != null ? edit.EditingControlDataGridView : formSetup.ActiveControl as DataGridView;
            if (grid != null)
                grid.EndEdit();
        }

        //复制
        private void mnuCopy_Click(object sender, EventArgs e)
        {
            EndCellEdit();
            formSetup.CopyRow(false);
        }

        //剪切
        private void mnuCut_Click(object sender, EventArgs e)
        {
            EndCellEdit();
            formSetup.CopyRow(true);
        }

        //粘贴
        private void mnuPaste_Click(object sender, EventArgs e)
        {
            EndCellEdit();
            formSetup.PasteRow();
        }

        //清除
        private void mnuClear_Click(object sender, EventArgs e)
        {
            EndCellEdit();
            formSetup.ClearValue();
        }

        //中文
        private void mnuChinese_Click(object sender, EventArgs e)
        {
            // The flag is set before either form reloads its text, because LoadLanguage reads
            // ShareData.English.
            ShareData.English = false;
            LoadLanguage();
            formSetup.LoadLanguage();
        }

        //英文
        private void mnuEnglish_Click(object sender, EventArgs e)
        {
            ShareData.English = true;
            LoadLanguage();
            formSetup.LoadLanguage();
        }

        //退出
        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
