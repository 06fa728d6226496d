/*
 * Carries data from a read or write run to its listeners. InfoEventArgs holds a message, a numeric
 * result kind and a completion flag, and ProgressEventArgs holds one progress number; all are set
 * in the constructor and are read-only.
 */
using System;

namespace T650UV
{
    /// <summary>
    /// 读写过程的提示信息
    /// </summary>
    public class InfoEventArgs : EventArgs
    {
        private string info;
        private int infoType;       //1,2,3失败 4成功
        private bool completed;

        public InfoEventArgs(string info, int infoType, bool completed)
        {
            this.info = info;
            this.infoType = infoType;
            this.completed = completed;
        }

        public string Info
        {
            get { return info; }
        }

        public int InfoType
        {
            get { return infoType; }
        }

        public bool Completed
        {
            get { return completed; }
        }
    }

    /// <summary>
    /// 读写过程的进度
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private int progress;

        /// <summary>
        /// FormMain assigns this value directly to a ProgressBar, so it must stay within that bar's
        /// range.
        /// </summary>
        public ProgressEventArgs(int progress)
        {
            this.progress = progress;
        }

        public int Progress
        {
            get { return progress; }
        }
    }
}
