/*
 * Drives a radio over a serial port in two blocking jobs: one reads 410 blocks of 64 bytes into
 * ShareData.DataList, the other reads three frequency-limit records, checks the channel and VFO
 * frequencies in ShareData.DataList against them, and then writes the same 410 blocks back. Each
 * job opens the port, sends a handshake, then issues one request at a time. The serial receive
 * handler parses each reply according to mnProgramStep and sets mbProgramConfirm, which the
 * sending side polls and clears before its next request. mnWaitTime, mbProgramConfirm and
 * mbProgramStop are shared between the job thread and the receive thread, and results reach the
 * caller only through OnInfoEvent and OnProgressEvent.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;

namespace T650UV
{
    /// <summary>
    /// ProgramReadThread and ProgramWriteThread block the calling thread for seconds with
    /// Thread.Sleep, and each instance can run only one job at a time because both jobs share every
    /// field and the single port.
    /// </summary>
    public class ProgramThread
    {
        /// <summary>
        /// Raised with infoType 1 when the port cannot be opened or an exception escapes, 2 when
        /// the frequency check rejects the data, 3 when a job ends without success and 4 when it
        /// succeeds. Handlers run synchronously on the thread that called the job method.
        /// </summary>
        public event InfoEventHandler OnInfoEvent;
        public delegate void InfoEventHandler(object sender, InfoEventArgs e);

        /// <summary>
        /// Raised once by the job when the handshake is sent and then from the receive handler
        /// after each accepted block, so it fires on the thread that delivers received data as well
        /// as on the job thread.
        /// </summary>
        public event ProgressEventHandler OnProgressEvent;
        public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

        private Form runForm;           //运行程序的窗口
        private SerialPort serialPort;  //通讯串口
        /// <summary>
        /// Volatile because the job thread, the receive handler and StopThread all read or set it;
        /// it is true before a job starts and after it ends, and false only while a job runs.
        /// </summary>
        private volatile bool mbProgramStop = true;//烧录停止true,烧录中false
        /// <summary>
        /// Selects how serialPort_DataReceived interprets incoming bytes: 0 and 1 are the first and
        /// second handshake replies, 2 a 64-byte channel block, 3 to 5 the three frequency records,
        /// and 6 a write acknowledgement.
        /// </summary>
        private int mnProgramStep = 0;
        /// <summary>
        /// Address and length of the request currently outstanding; the receive handler uses them
        /// to check the reply header and to place the payload.
        /// </summary>
        private ushort mnProgramAddress = 0;
        private int mnProgramLength = 0;
        /// <summary>
        /// Number of bytes accumulated in readBuffer so far; it is reset only after a reply is
        /// accepted, so a reply that fails its checks stays in the buffer.
        /// </summary>
        private int mnReadLength = 0;
        /// <summary>
        /// Assembles one reply across several DataReceived callbacks; 100 bytes hold the largest
        /// reply expected here, a 64-byte block plus 7 framing bytes.
        /// </summary>
        private Byte[] readBuffer;
        /// <summary>
        /// 出厂频率范围buffer区域
        /// </summary>
        private byte[] frequencyBuffer1;
        /// <summary>
        /// 对讲机频率范围buffer区域
        /// </summary>
        private byte[] frequencyBuffer2;
        /// <summary>
        /// 巡检仪锁定范围buffer区域
        /// </summary>
        private byte[] frequencyBuffer3;

        /// <summary>
        /// Progress counter: 2 when the handshake is sent, plus one per accepted block, so a full
        /// 410-block pass ends at 412; each retry starts again at 2.
        /// </summary>
        private int mnProgressPos = 0;
        /// <summary>
        /// Decides whether the close packet is sent at the end of a pass; the receive handler
        /// clears it when a handshake callback leaves fewer than 48 bytes accumulated.
        /// </summary>
        private bool mbSendEnd = false;
        /// <summary>
        /// Milliseconds waited for the current reply; the wait loops add 100 per sleep and give up
        /// past 3000, while the receive handler sets it back to 0 whenever it makes progress, which
        /// extends the wait.
        /// </summary>
        private int mnWaitTime = 0;
        /// <summary>
        /// Set by the job loop only after a full pass ends with mbProgramConfirm still true; every
        /// wait loop and request method stops early once it is set.
        /// </summary>
        private bool mbProgramSuccess = false;
        /// <summary>
        /// Set by the receive handler when a reply passes its checks and cleared by the sender
        /// before each request, so it both signals the reply and permits the next request.
        /// </summary>
        private bool mbProgramConfirm = false;
        private string radioPassword = "";

        /// <summary>
        /// Only prepares state; the port is not opened until a job starts.
        /// </summary>
        public ProgramThread(Form form, string password)
        {
            mbProgramStop = true;

            runForm = form;
            radioPassword = password;
            serialPort = null;

            mnProgramStep = 0;
            mnProgramAddress = 0;
            mnProgramLength = 0;
            mnReadLength = 0;
            readBuffer = new Byte[100];
            frequencyBuffer1 = new byte[16];
            frequencyBuffer2 = new byte[16];
            frequencyBuffer3 = new byte[16];
            mnProgressPos = 0;
            mbSendEnd = false;
            mnWaitTime = 0;
            mbProgramSuccess = false;
            mbProgramConfirm = false;
        }

        /// <summary>
        /// Does not interrupt the job; it raises the flag that every wait loop and request method
        /// checks, then sleeps 250 ms so the job, whose loops poll in 100 ms steps, can see it and
        /// unwind.
        /// </summary>
        public void StopThread()
        {
            mbProgramStop = true;
            System.Threading.Thread.Sleep(250);//等一会让PC实施线程结束代码后退出
        }

        public bool ProgramStop
        {
            get { return mbProgramStop; }
        }

        public string RadioPassword
        {
            set { radioPassword = value; }
        }

        //编辑模式读取
        public void ProgramReadThread()
        {
            // Refuses to start while another job on this instance is running.
            if (!mbProgramStop) return;

            string tmpMsg = "";
            // Tested before the decrement, so up to four passes are made, with tryTimes at 3, 2, 1
            // and finally 0.
            int tryTimes = 3;
            int nLoop = 0;

            try
            {
                mbProgramSuccess = false;
                mbProgramStop = false;
                mbProgramConfirm = false;

                while (true)
                {
                    // On an open failure the return still goes through finally, which raises a
                    // second event, type 3, carrying the exception message that OpenComm stored in
                    // ShareData.ErrorInfo.
                    if (!OpenComm())
                    {
                        if (ShareData.English)
                        {
                            tmpMsg = "Failed connection! Please check if powered ON or well connected the com port!";
                        }
                        else
                        {
                            tmpMsg = "连接失败，检查是否已开机和连接端口！";
                        }
                        RaiseInfoEvent(tmpMsg, 1, true);
                        return;
                    }
                    // Preloads the message that finally reports if the pass ends without
                    // confirmation and nothing later overwrites ShareData.ErrorInfo.
                    if (ShareData.English)
                    {
                        ShareData.ErrorInfo = "Failed connection! Please check if powered ON or well connected the com port!";
                    }
                    else
                    {
                        ShareData.ErrorInfo = "连接失败，检查是否已开机和连接端口！";
                    }
                    byte[] tmpBytes = null;

                    // Step 0 must be set before the handshake is written so the receive handler
                    // treats the first reply as a handshake.
                    mbSendEnd = true;
                    tmpBytes = ShareData.MakeHandshake();
                    mnProgramStep = 0;
                    mnWaitTime = 0;
                    mnProgressPos = 2;
                    RaiseProgressEvent(mnProgressPos);
                    if (Write(tmpBytes, tmpBytes.Length))
                    {
                        // Waits in 100 ms sleeps until the handshake is confirmed, the job is
                        // stopped or about 3.1 s pass without progress; that is 31 sleeps at most
                        // unless the receive handler resets mnWaitTime.
                        while (mnWaitTime <= 3000 && !mbProgramSuccess && !mbProgramStop && !mbProgramConfirm)
                        {
                            System.Threading.Thread.Sleep(100);
                            mnWaitTime += 100;
                        }
                    }
                    else
                    {
                        mbSendEnd = false;
                    }

                    mbSendEnd = true;
                    //读取扩展的信道数据
                    for (nLoop = 0; nLoop < 410; nLoop++)
                    {
                        // Block n covers addresses 1152 + 64·n, so block 0 is 1152–1215 and block
                        // 409 is 27328–27391. Each call sends only if the previous reply was
                        // confirmed, so one timeout makes every later call in this pass return
                        // without sending.
                        ReadData((ushort)(1152 + 64 * nLoop), 64);
                    }

                    // The close packet is written whether or not the block reads succeeded, unless
                    // a short handshake fragment has cleared mbSendEnd since the flag was set
                    // again.
                    if (mbSendEnd)
                    {
                        SendEnd();
                    }
                    CloseComm();

                    // mbProgramConfirm still true here means the last reply was accepted, which
                    // can only happen if every earlier request in the chain was confirmed too.
                    if (mbProgramConfirm)
                    {
                        mbProgramSuccess = true;
                    }

                    // A stop request also ends the loop, and finally then reports type 3 because
                    // success was never set.
                    if (mbProgramSuccess || tryTimes <= 0 || mbProgramStop) break;

                    tryTimes--;
                }
            }
            catch (Exception ex)
            {
                // Any exception escaping a pass is reported as type 1, and its message then
                // becomes the type 3 report raised by finally.
                ShareData.ErrorInfo = ex.Message;
                RaiseInfoEvent(ex.Message, 1, true);
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the port is closed, the
                // instance can start another job, and exactly one of type 3 or type 4 is raised.
                CloseComm();
                mbProgramStop = true;
                if (mbProgramSuccess == true) RaiseInfoEvent("", 4, true);
                else RaiseInfoEvent(ShareData.ErrorInfo, 3, true);
            }
        }

        public void ProgramWriteThread()
        {
            // Same guard, retry count and handshake sequence as ProgramReadThread, except that
            // ShareData.ErrorInfo is not preloaded with the connection message.
            if (!mbProgramStop) return;

            string tmpMsg = "";
            int tryTimes = 3;
            int nLoop = 0;

            try
            {
                mbProgramSuccess = false;
                mbProgramStop = false;
                mbProgramConfirm = false;

                while (true)
                {
                    if (!OpenComm())
                    {
                        if (ShareData.English)
                        {
                            tmpMsg = "Failed connection! Please check if powered ON or well connected the com port!";
                        }
                        else
                        {
                            tmpMsg = "连接失败，检查是否已开机和连接端口！";
                        }
                        RaiseInfoEvent(tmpMsg, 1, true);
                        return;
                    }
                    byte[] tmpBytes = null;

                    mbSendEnd = true;
                    tmpBytes = ShareData.MakeHandshake();
                    mnProgramStep = 0;
                    mnWaitTime = 0;
                    mnProgressPos = 2;
                    RaiseProgressEvent(mnProgressPos);
                    if (Write(tmpBytes, tmpBytes.Length))
                    {
                        while (mnWaitTime <= 3000 && !mbProgramSuccess && !mbProgramStop && !mbProgramConfirm)
                        {
                            System.Threading.Thread.Sleep(100);
                            mnWaitTime += 100;
                        }
                    }
                    else
                    {
                        mbSendEnd = false;
                    }

                    mbSendEnd = true;
                    //读取频率数据
                    ReadFrequency(68, 16, 3);
                    // Together with the reads just before and after, fills frequencyBuffer1 (16
                    // bytes at 68), frequencyBuffer2 (16 bytes at 84) and frequencyBuffer3 (13
                    // bytes at 752); steps 3, 4 and 5 make the receive handler copy each payload
                    // into the matching buffer.
                    ReadFrequency(84, 16, 4);
                    ReadFrequency(752, 13, 5);

                    // The check runs only when all three reads were confirmed; otherwise the write
                    // loop below sends nothing and the pass fails, so no block is written against
                    // limits that were never read.
                    if (mbProgramConfirm)
                    {
                        if (!CheckFrequency(out tmpMsg))
                        {
                            // A rejected check is reported with type 2 and ends the job without
                            // retrying; the return skips the close packet and goes through
                            // finally, which closes the port and raises type 3.
                            RaiseInfoEvent(tmpMsg, 2, true);
                            return;
                        }
                    }

                    //写入扩展的信道数据
                    mbSendEnd = true;
                    // Writes the same 410 blocks the read job fills, each taken from
                    // ShareData.DataList at address − 1152, one at a time with each send depending
                    // on the previous acknowledgement.
                    for (nLoop = 0; nLoop < 410; nLoop++)
                    {
                        WriteData((ushort)(1152 + 64 * nLoop), 64);
                    }

                    if (mbSendEnd)
                    {
                        SendEnd();
                    }
                    CloseComm();

                    if (mbProgramConfirm)
                    {
                        mbProgramSuccess = true;
                    }

                    if (mbProgramSuccess || tryTimes <= 0 || mbProgramStop) break;

                    tryTimes--;
                }
            }
            catch (Exception ex)
            {
                ShareData.ErrorInfo = ex.Message;
                RaiseInfoEvent(ex.Message, 1, true);
            }
            finally
            {
                CloseComm();
                mbProgramStop = true;
                if (mbProgramSuccess == true) RaiseInfoEvent("", 4, true);
                else RaiseInfoEvent(ShareData.ErrorInfo, 3, true);
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached; the delegate is invoked directly, so an
        /// exception thrown by a handler propagates into whichever job step or receive callback
        /// raised the event.
        /// </summary>
        private void RaiseInfoEvent(string info, int infoType, bool completed)
        {
            if (OnInfoEvent != null)
            {
                InfoEventArgs e = new InfoEventArgs(info, infoType, completed);
                OnInfoEvent(this, e);
            }
        }

        /// <summary>
        /// Invoked directly on whichever thread calls it, which for block progress is the receive
        /// thread.
        /// </summary>
        private void RaiseProgressEvent(int progress)
        {
            if (OnProgressEvent != null)
            {
                ProgressEventArgs e = new ProgressEventArgs(progress);
                OnProgressEvent(this, e);
            }
        }

        //编辑模式读取参数
        private void ReadData(ushort address, byte len)
        {
            // Sends one read request only if the previous step's reply set mbProgramConfirm;
            // clearing that flag before sending means the wait below can end early only through a
            // new confirmation, a stop or success.
            if (mbProgramStop || mbProgramSuccess) return;

            byte[] tmpBytes = null;

            if (mbProgramConfirm == true)
            {
                mbProgramConfirm = false;
                mnProgramAddress = address;
                mnProgramLength = len;
                tmpBytes = ShareData.MakeRead(mnProgramAddress, (byte)mnProgramLength);
                // Step 2 makes the receive handler copy the payload into ShareData.DataList at
                // address − 1152.
                mnProgramStep = 2;
                mnWaitTime = 0;
                if (Write(tmpBytes, tmpBytes.Length))
                {
                    while (mnWaitTime <= 3000 && !mbProgramSuccess && !mbProgramStop && !mbProgramConfirm)
                    {
                        System.Threading.Thread.Sleep(100);
                        mnWaitTime += 100;
                    }
                }
            }
        }

        //编辑模式读取频率范围
        private void ReadFrequency(ushort address, byte len, int step)
        {
            // Same request-and-wait pattern as ReadData, but the caller's step value routes the
            // reply into one of the three frequency buffers.
            if (mbProgramStop || mbProgramSuccess) return;

            byte[] tmpBytes = null;

            if (mbProgramConfirm == true)
            {
                mbProgramConfirm = false;
                mnProgramAddress = address;
                mnProgramLength = len;
                tmpBytes = ShareData.MakeRead(mnProgramAddress, (byte)mnProgramLength);
                mnProgramStep = step;
                mnWaitTime = 0;
                if (Write(tmpBytes, tmpBytes.Length))
                {
                    while (mnWaitTime <= 3000 && !mbProgramSuccess && !mbProgramStop && !mbProgramConfirm)
                    {
                        System.Threading.Thread.Sleep(100);
                        mnWaitTime += 100;
                    }
                }
            }
        }

        //编辑模式写入数据
        private void WriteData(ushort address, byte len)
        {
            // Same pattern for writes: the payload comes from ShareData.DataList and the reply
            // expected under step 6 is a short acknowledgement rather than data.
            if (mbProgramStop || mbProgramSuccess) return;

            byte[] tmpBytes = null;
            byte[] data = null;

            if (mbProgramConfirm == true)
            {
                data = new byte[len];
                mbProgramConfirm = false;
                mnProgramAddress = address;
                mnProgramLength = len;
                // DataList index 0 corresponds to address 1152, so address 1216 copies
                // DataList[64..127], and the highest address written, 27328, copies up to index
                // 26239.
                System.Array.Copy(ShareData.DataList, mnProgramAddress - 1152, data, 0, mnProgramLength);
                tmpBytes = ShareData.MakeWrite(mnProgramAddress, data);
                mnProgramStep = 6;
                mnWaitTime = 0;
                if (Write(tmpBytes, tmpBytes.Length))
                {
                    while (mnWaitTime <= 3000 && !mbProgramSuccess && !mbProgramStop && !mbProgramConfirm)
                    {
                        System.Threading.Thread.Sleep(100);
                        mnWaitTime += 100;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the six bytes before the payload: 0x7D, 0x82, 0x00, the payload length plus 2,
        /// then the address high and low bytes. BitConverter.GetBytes follows machine byte order,
        /// so on a little-endian machine address 1216 (0x04C0) must arrive as 0x04 then 0xC0, and a
        /// 64-byte reply must carry 66 in the length byte.
        /// </summary>
        private bool CheckReadHeader(byte[] readData, ushort address, int len)
        {
            byte[] addressBytes = System.BitConverter.GetBytes(address);
            if (readData[0] == 0x7d && readData[1] == 0x82 && readData[2] == 0x00 && readData[3] == (byte)(len + 2)
                && readData[4] == addressBytes[1] && readData[5] == addressBytes[0])
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same layout for a write acknowledgement, with 0x83 as the second byte and a fixed length
        /// byte of 0x02, so it matches only the address just written.
        /// </summary>
        private bool CheckWriteHeader(byte[] readData, ushort address)
        {
            byte[] addressBytes = System.BitConverter.GetBytes(address);
            if (readData[0] == 0x7d && readData[1] == 0x83 && readData[2] == 0x00 && readData[3] == 0x02
                && readData[4] == addressBytes[1] && readData[5] == addressBytes[0])
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends the packet from ShareData.MakeClose; the Write result is not checked, so a failure
        /// here only updates ShareData.ErrorInfo.
        /// </summary>
        private void SendEnd()
        {
            byte[] tmpBytes = null;

            tmpBytes = ShareData.MakeClose();
            Write(tmpBytes, tmpBytes.Length);
        }

        /// <summary>
        /// 验证频率
        /// </summary>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        private bool CheckFrequency(out string errorInfo)
        {
            // Builds a bilingual message listing the permitted ranges and every offending
            // frequency, and returns false if at least one channel frequency inside the radio's
            // band, or a non-zero VFO frequency, lies outside all permitted ranges. Channel
            // frequencies outside RadioFreqLow–RadioFreqHigh are skipped rather than reported.
            int i = 0;
            int nFreqStart = 0;
            uint uiLowFreq1 = 0;
            uint uiHighFreq1 = 0;
            uint uiLowFreq2 = 0;
            uint uiHighFreq2 = 0;
            double lowFreq1 = 0;
            double highFreq1 = 0;
            double lowFreq2 = 0;
            double highFreq2 = 0;
            double lowFreq3 = 0;
            double highFreq3 = 0;
            double curFreq = 0;
            byte[] _freqBytes = new byte[4];
            bool _checked = false;
            bool ret = true;
            StringBuilder infoSB = new StringBuilder();
            StringBuilder freqRangeSB = new StringBuilder();

            errorInfo = "";

            // infoSB collects the RX ranges and freqRangeSB the TX ranges; the TX part is appended
            // to infoSB once both are complete, so both appear on the first line.
            if (ShareData.English)
            {
                infoSB.Append("RX Freq=");
                freqRangeSB.Append(",TX Freq=");
            }
            else
            {
                infoSB.Append("接收频率=");
                freqRangeSB.Append(",发射频率=");
            }

            // All four bytes 0xFF at the start of the first record select the range list in
            // frequencyBuffer3; any other value uses the two ranges held in frequencyBuffer1 and
            // frequencyBuffer2.
            if (frequencyBuffer1[0] == 0xff && frequencyBuffer1[1] == 0xff && frequencyBuffer1[2] == 0xff && frequencyBuffer1[3] == 0xff)
            {
                //出厂频率超过有效带宽、每段带宽只保留一个时默认值是FFFFFFFF

                if ((frequencyBuffer3[0] & 0x01) > 0)
                {
                    // Bits 0, 1 and 2 of the first byte enable up to three ranges, whose low and
                    // high limits sit as two-byte pairs at offsets 1/3, 5/7 and 9/11; each pair is
                    // read as BCD and divided by 10, so bytes 0x14 0x50 give 1450 and then 145.0.
                    System.Array.Copy(frequencyBuffer3, 1, _freqBytes, 0, 2);
                    lowFreq1 = CalcFrequency(1, _freqBytes) / 10d;
                    System.Array.Copy(frequencyBuffer3, 3, _freqBytes, 0, 2);
                    highFreq1 = CalcFrequency(1, _freqBytes) / 10d;

                    infoSB.Append(lowFreq1);
                    infoSB.Append("~");
                    infoSB.Append(highFreq1);
                    infoSB.Append(" ");

                    freqRangeSB.Append(lowFreq1);
                    freqRangeSB.Append("~");
                    freqRangeSB.Append(highFreq1);
                    freqRangeSB.Append(" ");
                }
                if ((frequencyBuffer3[0] & 0x02) > 0)
                {
                    System.Array.Copy(frequencyBuffer3, 5, _freqBytes, 0, 2);
                    lowFreq2 = CalcFrequency(1, _freqBytes) / 10d;
                    System.Array.Copy(frequencyBuffer3, 7, _freqBytes, 0, 2);
                    highFreq2 = CalcFrequency(1, _freqBytes) / 10d;

                    infoSB.Append(lowFreq2);
                    infoSB.Append("~");
                    infoSB.Append(highFreq2);
                    infoSB.Append(" ");

                    freqRangeSB.Append(lowFreq2);
                    freqRangeSB.Append("~");
                    freqRangeSB.Append(highFreq2);
                    freqRangeSB.Append(" ");
                }
                if ((frequencyBuffer3[0] & 0x04) > 0)
                {
                    System.Array.Copy(frequencyBuffer3, 9, _freqBytes, 0, 2);
                    lowFreq3 = CalcFrequency(1, _freqBytes) / 10d;
                    System.Array.Copy(frequencyBuffer3, 11, _freqBytes, 0, 2);
                    highFreq3 = CalcFrequency(1, _freqBytes) / 10d;

                    infoSB.Append(lowFreq3);
                    infoSB.Append("~");
                    infoSB.Append(highFreq3);
                    infoSB.Append(" ");

                    freqRangeSB.Append(lowFreq3);
                    freqRangeSB.Append("~");
                    freqRangeSB.Append(highFreq3);
                    freqRangeSB.Append(" ");
                }
                // Replaces the space left after the last range with the unit before the TX list is
                // joined on.
                infoSB.Remove(infoSB.Length - 1, 1);
                infoSB.Append("MHZ");
                freqRangeSB.Remove(freqRangeSB.Length - 1, 1);
                freqRangeSB.Append("MHZ");
                infoSB.Append(freqRangeSB);
                infoSB.Append("\r\n");

                if (ShareData.English)
                {
                    infoSB.AppendLine("Frequency out of range.:");
                }
                else
                {
                    infoSB.AppendLine("频率超出范围:");
                }
                //信道的频率
                for (i = 0; i < 999; i++)
                {
                    // Checks up to 999 channels, each only when its byte at DataList[25217 + i]
                    // equals 0x9E; the channel number shown to the user is i + 1.
                    if (ShareData.DataList[25217 + i] == 0x9E)
                    {
                        // Each channel takes 16 bytes from the start address built from
                        // cnChannelListStartH and cnChannelListStartL, with the RX frequency in
                        // its first four bytes and the TX frequency in the next four; channel i =
                        // 2 starts 32 bytes in.
                        nFreqStart = ShareData.cnChannelListStartH * 256 + ShareData.cnChannelListStartL + i * 16;
                        curFreq = GetFrequency(nFreqStart);
                        _checked = false;
                        // A value outside the radio's band, including the 0 returned for an
                        // all-0xFF field, is left unchecked and never makes the result false.
                        if (curFreq <= ShareData.RadioFreqHigh && curFreq >= ShareData.RadioFreqLow)
                        {
                            // The three tests stop at the first enabled range containing the
                            // frequency; a disabled range keeps its limits at 0 and is excluded by
                            // its bit test rather than by the comparison.
                            if (!_checked && (frequencyBuffer3[0] & 0x01) > 0 && (curFreq >= lowFreq1 && curFreq <= highFreq1))
                            {
                                _checked = true;
                            }
                            if (!_checked && (frequencyBuffer3[0] & 0x02) > 0 && (curFreq >= lowFreq2 && curFreq <= highFreq2))
                            {
                                _checked = true;
                            }
                            if (!_checked && (frequencyBuffer3[0] & 0x04) > 0 && (curFreq >= lowFreq3 && curFreq <= highFreq3))
                            {
                                _checked = true;
                            }

                            if (!_checked)
                            {
                                if (ShareData.English)
                                {
                                    infoSB.Append(",CH No.");
                                    infoSB.Append(i + 1);
                                    infoSB.AppendLine("-RX Freq");
                                }
                                else
                                {
                                    infoSB.Append(",信道号");
                                    infoSB.Append(i + 1);
                                    infoSB.AppendLine("-接收频率");
                                }
                                ret = false;
                            }
                        }
                        _checked = false;
                        // The TX frequency sits 4 bytes after the RX frequency and goes through
                        // the same band filter and range tests.
                        curFreq = GetFrequency(nFreqStart + 0x04);
                        if (curFreq <= ShareData.RadioFreqHigh && curFreq >= ShareData.RadioFreqLow)
                        {
                            if (!_checked && (frequencyBuffer3[0] & 0x01) > 0 && (curFreq >= lowFreq1 && curFreq <= highFreq1))
                            {
                                _checked = true;
                            }
                            if (!_checked && (frequencyBuffer3[0] & 0x02) > 0 && (curFreq >= lowFreq2 && curFreq <= highFreq2))
                            {
                                _checked = true;
                            }
                            if (!_checked && (frequencyBuffer3[0] & 0x04) > 0 && (curFreq >= lowFreq3 && curFreq <= highFreq3))
                            {
                                _checked = true;
                            }

                            if (!_checked)
                            {
                                if (ShareData.English)
                                {
                                    infoSB.Append(",CH No.");
                                    infoSB.Append(i + 1);
                                    infoSB.AppendLine("-TX Freq");
                                }
                                else
                                {
                                    infoSB.Append(",信道号");
                                    infoSB.Append(i + 1);
                                    infoSB.AppendLine("-发射频率");
                                }
                                ret = false;
                            }
                        }
                    }
                }
                //VFO模式
                _checked = false;
                // The two VFO frequencies at 1024 and 1088 are tested whenever they are non-zero,
                // without the band filter applied to channels.
                curFreq = GetFrequency(1024);
                if (curFreq > 0)
                {
                    if (!_checked && (frequencyBuffer3[0] & 0x01) > 0 && (curFreq >= lowFreq1 && curFreq <= highFreq1))
                    {
                        _checked = true;
                    }
                    if (!_checked && (frequencyBuffer3[0] & 0x02) > 0 && (curFreq >= lowFreq2 && curFreq <= highFreq2))
                    {
                        _checked = true;
                    }
                    if (!_checked && (frequencyBuffer3[0] & 0x04) > 0 && (curFreq >= lowFreq3 && curFreq <= highFreq3))
                    {
                        _checked = true;
                    }

                    if (!_checked)
                    {
                        if (ShareData.English)
                        {
                            infoSB.AppendLine(",VFO SettingsA-Current Freq");
                        }
                        else
                        {
                            infoSB.AppendLine(",频率模式设置A-当前频率");
                        }
                        ret = false;
                    }
                }
                _checked = false;
                curFreq = GetFrequency(1088);
                if (curFreq > 0)
                {
                    if (!_checked && (frequencyBuffer3[0] & 0x01) > 0 && (curFreq >= lowFreq1 && curFreq <= highFreq1))
                    {
                        _checked = true;
                    }
                    if (!_checked && (frequencyBuffer3[0] & 0x02) > 0 && (curFreq >= lowFreq2 && curFreq <= highFreq2))
                    {
                        _checked = true;
                    }
                    if (!_checked && (frequencyBuffer3[0] & 0x04) > 0 && (curFreq >= lowFreq3 && curFreq <= highFreq3))
                    {
                        _checked = true;
                    }

                    if (!_checked)
                    {
                        if (ShareData.English)
                        {
                            infoSB.AppendLine(",VFO SettingsB-Current Freq");
                        }
                        else
                        {
                            infoSB.AppendLine(",频率模式设置B-当前频率");
                        }
                        ret = false;
                    }
                }
            }
            else
            {
                //读取频率范围
                System.Array.Copy(frequencyBuffer1, 0, _freqBytes, 0, 4);
                // Type 0 reads four bytes big-endian and divides by 100000, so 0x00 0x0D 0xBB 0xA0
                // gives 900000 and then 9.0; each record holds its low limit at offset 0 and its
                // high limit at offset 4.
                uiLowFreq1 = CalcFrequency(0, _freqBytes);
                lowFreq1 = uiLowFreq1 / 100000d;
                System.Array.Copy(frequencyBuffer1, 4, _freqBytes, 0, 4);
                uiHighFreq1 = CalcFrequency(0, _freqBytes);
                highFreq1 = uiHighFreq1 / 100000d;

                System.Array.Copy(frequencyBuffer2, 0, _freqBytes, 0, 4);
                uiLowFreq2 = CalcFrequency(0, _freqBytes);
                lowFreq2 = uiLowFreq2 / 100000d;
                System.Array.Copy(frequencyBuffer2, 4, _freqBytes, 0, 4);
                uiHighFreq2 = CalcFrequency(0, _freqBytes);
                highFreq2 = uiHighFreq2 / 100000d;

                // The same two ranges are listed for RX and then, after the TX prefix, for TX,
                // because both directions share the limits in this branch.
                infoSB.Append(lowFreq1);
                infoSB.Append("~");
                infoSB.Append(highFreq1);
                infoSB.Append(" ");
                infoSB.Append(lowFreq2);
                infoSB.Append("~");
                infoSB.Append(highFreq2);
                infoSB.Append("MHZ");
                infoSB.Append(freqRangeSB);
                infoSB.Append(lowFreq1);
                infoSB.Append("~");
                infoSB.Append(highFreq1);
                infoSB.Append(" ");
                infoSB.Append(lowFreq2);
                infoSB.Append("~");
                infoSB.Append(highFreq2);
                infoSB.AppendLine("MHZ");

                for (i = 0; i < 999; i++)
                {
                    if (ShareData.DataList[25217 + i] == 0x9E)
                    {
                        nFreqStart = ShareData.cnChannelListStartH * 256 + ShareData.cnChannelListStartL + i * 16;
                        curFreq = GetFrequency(nFreqStart);
                        _checked = false;
                        // Here a frequency passes if it falls inside either of the two ranges,
                        // limits included; the band filter decides whether it is checked at all.
                        if (curFreq <= ShareData.RadioFreqHigh && curFreq >= ShareData.RadioFreqLow)
                        {
                            //验证频率是否越界
                            if ((curFreq >= lowFreq1 && curFreq <= highFreq1) || (curFreq >= lowFreq2 && curFreq <= highFreq2))
                            {
                                _checked = true;
                            }

                            if (!_checked)
                            {
                                if (ShareData.English)
                                {
                                    infoSB.Append(",CH No.");
                                    infoSB.Append(i + 1);
                                    infoSB.AppendLine("-RX Freq");
                                }
                                else
                                {
                                    infoSB.Append(",信道号");
                                    infoSB.Append(i + 1);
                                    infoSB.AppendLine("-接收频率");
                                }
                                ret = false;
                            }
                        }
                        _checked = false;
                        curFreq = GetFrequency(nFreqStart + 0x04);
                        if (curFreq <= ShareData.RadioFreqHigh && curFreq >= ShareData.RadioFreqLow)
                        {
                            //验证频率是否越界
                            if ((curFreq >= lowFreq1 && curFreq <= highFreq1) || (curFreq >= lowFreq2 && curFreq <= highFreq2))
                            {
                                _checked = true;
                            }

                            if (!_checked)
                            {
                                if (ShareData.English)
                                {
                                    infoSB.Append(",CH No.");
                                    infoSB.Append(i + 1);
                                    infoSB.AppendLine("-TX Freq");
                                }
                                else
                                {
                                    infoSB.Append(",信道号");
                                    infoSB.Append(i + 1);
                                    infoSB.AppendLine("-发射频率");
                                }
                                ret = false;
                            }
                        }
                    }
                }

                //VFO模式
                _checked = false;
                // VFO frequencies are checked against the same two ranges whenever they are
                // non-zero.
                curFreq = GetFrequency(1024);
                if (curFreq > 0)
                {
                    if ((curFreq >= lowFreq1 && curFreq <= highFreq1) || (curFreq >= lowFreq2 && curFreq <= highFreq2))
                    {
                        _checked = true;
                    }
                    if (!_checked)
                    {
                        if (ShareData.English)
                        {
                            infoSB.AppendLine(",VFO SettingsA-Current Freq");
                        }
                        else
                        {
                            infoSB.AppendLine(",频率模式设置A-当前频率");
                        }
                        ret = false;
                    }
                }
                _checked = false;
                curFreq = GetFrequency(1088);
                if (curFreq > 0)
                {
                    if ((curFreq >= lowFreq1 && curFreq <= highFreq1) || (curFreq >= lowFreq2 && curFreq <= highFreq2))
                    {
                        _checked = true;
                    }
                    if (!_checked)
                    {
                        if (ShareData.English)
                        {
                            infoSB.AppendLine(",VFO SettingsB-Current Freq");
                        }
                        else
                        {
                            infoSB.AppendLine(",频率模式设置B-当前频率");
                        }
                        ret = false;
                    }
                }
            }

            // The message is filled even when every check passes; the caller shows it only when
            // the result is false.
            errorInfo = infoSB.ToString();

            return ret;
        }

        /// <summary>
        /// Converts raw limit bytes to an integer: type 0 treats four bytes as a big-endian
        /// unsigned number, type 1 treats the first two bytes as four BCD digits, and any other
        /// type returns 0.
        /// </summary>
        private uint CalcFrequency(int nType, byte[] data)
        {
            uint uiFreq = 0;
            byte[] _freqBytes = new byte[4];
            string freqHex = "";

            switch (nType)
            {
                case 0:
                    // Reversing the bytes before BitConverter.ToUInt32 gives a big-endian read on
                    // a little-endian machine.
                    _freqBytes[0] = data[3];
                    _freqBytes[1] = data[2];
                    _freqBytes[2] = data[1];
                    _freqBytes[3] = data[0];
                    uiFreq = System.BitConverter.ToUInt32(_freqBytes, 0);
                    break;
                case 1:
                    // A byte with a nibble above 9 formats as a hex letter, which uint.Parse
                    // rejects with a FormatException that ends the job through the caller's catch.
                    freqHex = string.Format("{0:X2}{1:X2}", data[0], data[1]);
                    uiFreq = uint.Parse(freqHex);
                    break;
            }

            return uiFreq;
        }

        /// <summary>
        /// Reads four bytes of ShareData.DataList at nBegin as a big-endian number and divides by
        /// 100000; four 0xFF bytes mark an empty field and return 0 before any parsing.
        /// </summary>
        private double GetFrequency(int nBegin)
        {
            if (ShareData.DataList[nBegin] == 0xFF
                && ShareData.DataList[nBegin + 1] == 0xFF
                && ShareData.DataList[nBegin + 2] == 0xFF
                && ShareData.DataList[nBegin + 3] == 0xFF)
            {
                return 0;
            }

            string freqHex = "";
            long lFreq = 0;

            freqHex = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", ShareData.DataList[nBegin],
                ShareData.DataList[nBegin + 1], ShareData.DataList[nBegin + 2], ShareData.DataList[nBegin + 3]);
            // Parsing the eight hex digits equals a big-endian read, so 00 0D BB A0 gives 900000
            // and then 9.0; a long holds every four-byte value without overflow.
            lFreq = long.Parse(freqHex, NumberStyles.HexNumber);

            return lFreq / 100000d;
        }

        //打开串口
        private bool OpenComm()
        {
            // Reuses the port object if it still exists; CloseComm sets the field to null, so each
            // pass normally creates a fresh one.
            if (serialPort == null)
            {
                serialPort = new SerialPort();
            }

            // Fixed settings: 19200 baud, 8 data bits, no parity, one stop bit, DTR asserted, and
            // 100 ms read and write timeouts.
            serialPort.PortName = ShareData.CommPort;
            serialPort.BaudRate = 19200;
            serialPort.Parity = Parity.None;
            serialPort.DataBits = 8;
            serialPort.StopBits = StopBits.One;
            serialPort.DtrEnable = true;
            serialPort.ReadTimeout = 100;
            serialPort.ReadBufferSize = 4096;
            serialPort.WriteTimeout = 100;
            serialPort.WriteBufferSize = 4096;
            // Attached before Open so replies arriving right after opening reach the handler;
            // CloseComm detaches it with a new delegate instance, which works because removal
            // matches target and method.
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);

            try
            {
                serialPort.Open();
                // Detects the Mono runtime by the presence of its Mono.Runtime type; the poll
                // thread calls the handler with null event args, which the handler never reads.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    //Mono不触发DataReceived,串口打开期间轮询接收
                    SerialPort port = serialPort;
                    System.Threading.Thread poll = new System.Threading.Thread(() =>
                    {
                        try
                        {
                            // Loops until Close makes IsOpen false, checking every 5 ms; any
                            // exception ends the thread silently.
                            while (port.IsOpen)
                            {
                                if (port.BytesToRead > 0)
                                    serialPort_DataReceived(port, null);
                                System.Threading.Thread.Sleep(5);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    });
                    // A background thread does not keep the process alive if the job ends while it
                    // is still polling.
                    poll.IsBackground = true;
                    poll.Start();
                }
                return true;
            }
            catch (Exception ex)
            {
                ShareData.ErrorInfo = ex.Message;
            }
            return false;
        }

        //关闭串口
        private void CloseComm()
        {
            // Called at the end of every pass and again from finally; the null check makes the
            // second call do nothing.
            if (serialPort != null)
            {
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
                serialPort.Close();
                serialPort = null;
            }
        }

        //通讯口写数据
        private bool Write(byte[] WriteBytes, int intSize)
        {
            // Returns false without throwing when the port is closed or the write fails, leaving
            // the exception message in ShareData.ErrorInfo; a write blocked longer than the 100 ms
            // write timeout counts as a failure.
            if (serialPort == null)
            {
                return false;
            }

            try
            {
                serialPort.Write(WriteBytes, 0, intSize);
                return true;
            }
            catch (Exception ex)
            {
                ShareData.ErrorInfo = ex.Message;
            }
            return false;
        }

        //通讯口读数据接收程序
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Accumulates bytes into readBuffer until the reply expected for mnProgramStep is long
            // enough, then validates it and sets mbProgramConfirm, which releases the waiting
            // sender. It runs on the port's event thread, or the poll thread under Mono, alongside
            // the job thread.
            byte[] tmpBytes = null;
            SerialPort port = (SerialPort)sender;  //触发事件的串口, 关闭时字段已置空
            int canReadSize = port.BytesToRead;
            if (canReadSize <= 0) return;
            // Reads no more than the space left in readBuffer, so any excess stays in the port for
            // a later callback.
            canReadSize = port.Read(readBuffer, mnReadLength, Math.Min(canReadSize, readBuffer.Length - mnReadLength));
            mnReadLength += canReadSize;

            switch (mnProgramStep)
            {
                // A 48-byte handshake reply that passes ShareData.CheckSum confirms the link; a
                // full reply that fails the check triggers one more handshake under step 1.
                case 0: //等待握手返回
                    if (mnReadLength >= 48)
                    {
                        mnWaitTime = 0;
                        tmpBytes = new byte[mnReadLength]; //待记录和处理的buffer
                        System.Array.Copy(readBuffer, 0, tmpBytes, 0, mnReadLength);
                        mnReadLength = 0;
                        if (ShareData.CheckSum(tmpBytes))//校验
                        {
                            mbProgramConfirm = true;
                        }
                        else
                        {
                            tmpBytes = ShareData.MakeHandshake();
                            mnProgramStep = 1;
                            Write(tmpBytes, tmpBytes.Length);
                        }
                    }
                    else
                    {
                        // The job sets mbSendEnd again after the handshake wait, so this only
                        // suppresses the close packet for fragments arriving after that point.
                        mbSendEnd = false;
                    }
                    break;

                // The second handshake reply confirms only on a valid checksum; otherwise
                // mbProgramConfirm stays false and the pass times out.
                case 1: //等待第2个握手返回
                    if (mnReadLength >= 48)
                    {
                        mnWaitTime = 0;
                        tmpBytes = new byte[mnReadLength]; //待记录和处理的buffer
                        System.Array.Copy(readBuffer, 0, tmpBytes, 0, mnReadLength);
                        mnReadLength = 0;
                        if (ShareData.CheckSum(tmpBytes))//校验
                        {
                            mbProgramConfirm = true;
                        }
                    }
                    else
                    {
                        mbSendEnd = false;
                    }
                    break;

                case 2://编辑模式上位机读扩展信道数据
                    // A read reply needs 6 header bytes, the payload and one more byte, so a
                    // 64-byte block waits for 71 bytes and a 13-byte record for 20.
                    if (mnReadLength >= mnProgramLength + 7)
                    {
                        tmpBytes = new byte[mnReadLength]; //待记录和处理的buffer
                        System.Array.Copy(readBuffer, 0, tmpBytes, 0, mnReadLength);
                        if (ShareData.CheckSum(tmpBytes))
                        {
                            // A reply that fails either check is kept, and later bytes are
                            // appended after it until the wait times out.
                            if (CheckReadHeader(readBuffer, mnProgramAddress, mnProgramLength))
                            {
                                mnWaitTime = 0;
                                // After a stop the reply is dropped, so DataList and the progress
                                // count are not touched once StopThread has run.
                                if (mbProgramStop) return;
                                // The payload starts at offset 6 and lands at the same DataList
                                // index that WriteData reads from, address − 1152.
                                System.Array.Copy(readBuffer, 6, ShareData.DataList, mnProgramAddress - 1152, mnProgramLength);
                                mnProgressPos += 1;
                                RaiseProgressEvent(mnProgressPos);
                                mnReadLength = 0;
                                mbProgramConfirm = true;//读取成功
                            }
                        }
                    }
                    break;

                // Steps 3 to 5 validate like step 2 but copy the payload into frequencyBuffer1, 2
                // or 3 and raise no progress.
                case 3://编辑模式上位机读出厂频率
                    if (mnReadLength >= mnProgramLength + 7)
                    {
                        tmpBytes = new byte[mnReadLength]; //待记录和处理的buffer
                        System.Array.Copy(readBuffer, 0, tmpBytes, 0, mnReadLength);
                        if (ShareData.CheckSum(tmpBytes))
                        {
                            if (CheckReadHeader(readBuffer, mnProgramAddress, mnProgramLength))
                            {
                                mnWaitTime = 0;
                                if (mbProgramStop) return;

                                System.Array.Copy(readBuffer, 6, frequencyBuffer1, 0, mnProgramLength);
                                mnReadLength = 0;
                                mbProgramConfirm = true;//读取成功
                                // The logged address 0x0044 is 68, the address requested for this
                                // step.
                                System.Console.WriteLine("read 0x0044 success");
                            }
                        }
                    }
                    break;

                case 4://编辑模式上位机读对讲机频率
                    if (mnReadLength >= mnProgramLength + 7)
                    {
                        tmpBytes = new byte[mnReadLength]; //待记录和处理的buffer
                        System.Array.Copy(readBuffer, 0, tmpBytes, 0, mnReadLength);
                        if (ShareData.CheckSum(tmpBytes))
                        {
                            if (CheckReadHeader(readBuffer, mnProgramAddress, mnProgramLength))
                            {
                                mnWaitTime = 0;
                                if (mbProgramStop) return;

                                System.Array.Copy(readBuffer, 6, frequencyBuffer2, 0, mnProgramLength);
                                mnReadLength = 0;
                                mbProgramConfirm = true;//读取成功
                                System.Console.WriteLine("read 0x0054 success");
                            }
                        }
                    }
                    break;

                case 5://编辑模式上位机读巡检仪频率
                    if (mnReadLength >= mnProgramLength + 7)
                    {
                        tmpBytes = new byte[mnReadLength]; //待记录和处理的buffer
                        System.Array.Copy(readBuffer, 0, tmpBytes, 0, mnReadLength);
                        if (ShareData.CheckSum(tmpBytes))
                        {
                            if (CheckReadHeader(readBuffer, mnProgramAddress, mnProgramLength))
                            {
                                mnWaitTime = 0;
                                if (mbProgramStop) return;

                                // Only the 13 requested bytes are copied, so the last three bytes
                                // of frequencyBuffer3 keep their earlier contents.
                                System.Array.Copy(readBuffer, 6, frequencyBuffer3, 0, mnProgramLength);
                                mnReadLength = 0;
                                mbProgramConfirm = true;//读取成功
                                System.Console.WriteLine("read 0x02F0 success");
                            }
                        }
                    }
                    break;

                // A write acknowledgement carries no payload, so 7 bytes suffice; each accepted
                // one advances the progress count by one.
                case 6://编辑模式上位机写数据
                    if (mnReadLength >= 7)
                    {
                        tmpBytes = new byte[mnReadLength]; //待记录和处理的buffer
                        System.Array.Copy(readBuffer, 0, tmpBytes, 0, mnReadLength);
                        if (ShareData.CheckSum(tmpBytes))
                        {
                            if (CheckWriteHeader(readBuffer, mnProgramAddress))
                            {
                                mnWaitTime = 0;
                                if (mbProgramStop) return;
                                mnProgressPos += 1;
                                RaiseProgressEvent(mnProgressPos);
                                mnReadLength = 0;
                                mbProgramConfirm = true;//写入成功
                            }
                        }
                    }
                    break;
            }
        }
    }
}
