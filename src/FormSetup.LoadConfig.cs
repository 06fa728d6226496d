/*
 * Turns the radio memory image held in ShareData.DataList into editable text on the setup form,
 * choosing English or Chinese wording from ShareData.English. LoadConfig drives the work. It walks
 * 999 channel records into dgvMain, then reads fixed offsets for the global settings, the two VFO
 * blocks, the PF keys, scan and group choices, and the call table. Small Get* helpers turn raw
 * bytes or bit fields into display strings. Loading also writes to DataList: blank channel records
 * are reset, and out-of-range key, scan and group values are replaced by defaults. DataList must
 * already hold a full image, because every offset is indexed without a bounds check.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace T650UV
{
    public partial class FormSetup : Form
    {
        /// <summary>
        /// 检查当前的读取到的对讲机数据
        /// </summary>
        public void LoadConfig()
        {
            // These locals are reused across the whole method. row and col serve as loop counters
            // for several unrelated tables, and sVal carries each display string from where it is
            // built to the cell that receives it.
            int row = 0;
            int col = 0;
            int nBegin = 0;
            string sVal = "";
            double freq = 0;
            // Each iteration fills one dgvMain row from one 16-byte channel record. The grid must
            // therefore have at least 999 rows and 9 columns, or the indexer throws.
            for (row = 0; row < 999; row++)
            {
                // A separate table of 999 flag bytes starts at offset 25217, one byte per channel.
                // A row is loaded only when its byte equals 0x9e; any other value blanks the row
                // and locks it.
                if (ShareData.DataList[25217 + row] != 0x9e)
                {
                    InitRow(row);
                    continue;
                }
                // The record start is the 16-bit table base, built from the two ShareData bytes,
                // plus 16 bytes per row. For example, with a base of 0x1000, row 3 starts at
                // 0x1030.
                nBegin = ((ShareData.cnChannelListStartH * 256) + ShareData.cnChannelListStartL) + (row * 0x10);  //计算每个频道在数组中的起始值
                // The first four bytes of the record are decoded. GetFrequency returns "" when all
                // four are 0xFF, so an erased record falls into the freq = 0 branch below.
                sVal = GetFrequency(nBegin);                        //收发频率
                // An empty or non-numeric string, or a parse failure, all collapse to 0. The band
                // check that follows then decides whether the row is shown.
                if (!string.IsNullOrEmpty(sVal) && ShareData.IsNumeric(sVal))
                {
                    try
                    {
                        freq = double.Parse(sVal);
                    }
                    catch
                    {
                        freq = 0;
                    }
                }
                else
                {
                    freq = 0;
                }
                // A channel whose first frequency lies outside [RadioFreqLow, RadioFreqHigh] is
                // treated as empty. Its row is blanked and locked, and no other field of the
                // record is read.
                if (freq > ShareData.RadioFreqHigh || freq < ShareData.RadioFreqLow)
                {
                    InitRow(row);
                    continue;
                }
                // Column 0 is filled first because the later steps test its text to decide whether
                // the remaining columns are shown and editable.
                dgvMain[0, row].Value = sVal;
                // The second frequency sits 4 bytes into the record. It gets the same parse-to-0
                // fallback and band check as the first.
                sVal = GetFrequency(nBegin + 4);             //接收频率
                if (!string.IsNullOrEmpty(sVal) && ShareData.IsNumeric(sVal))
                {
                    try
                    {
                        freq = double.Parse(sVal);
                    }
                    catch
                    {
                        freq = 0;
                    }
                }
                else
                {
                    freq = 0;
                }
                // An out-of-band second frequency does not reject the channel. Only that cell is
                // cleared, and it stays editable as long as column 0 has a frequency.
                if (freq > ShareData.RadioFreqHigh || freq < ShareData.RadioFreqLow)
                {
                    dgvMain[1, row].Value = "";
                    if (string.IsNullOrEmpty(dgvMain[0, row].Value.ToString()))
                    {
                        dgvMain[1, row].ReadOnly = true;
                    }
                    else
                    {
                        dgvMain[1, row].ReadOnly = false;
                    }
                }
                else
                {
                    dgvMain[1, row].Value = sVal;
                    dgvMain[1, row].ReadOnly = false;
                }
                sVal = "";
                // The two tone columns read 2-byte fields at record offsets 8 and 10. They are
                // shown only for a channel that has a first frequency.
                if (!string.IsNullOrEmpty(dgvMain[0, row].Value.ToString()))
                {
                    sVal = GetQTDQT(nBegin + 8);
                    dgvMain[2, row].Value = sVal;       //发射亚音
                    dgvMain[2, row].ReadOnly = false;
                }
                else
                {
                    dgvMain[2, row].Value = "";
                    dgvMain[2, row].ReadOnly = true;
                    // With no first frequency, the channel's 16 bytes in DataList are overwritten
                    // in place. Bytes 8 to 11 become 0, which GetQTDQT reads as "off", and every
                    // other byte becomes 0xFF, which GetFrequency reads as empty.
                    for (col = 0; col < 16; col++)
                    {
                        if (col >= 8 && col <= 11)
                        {
                            ShareData.DataList[nBegin + col] = 0;
                        }
                        else
                        {
                            ShareData.DataList[nBegin + col] = 0xff;
                        }
                    }
                }
                sVal = "";
                // The receive tone uses record offset 10, directly after the 2-byte transmit tone
                // at offset 8.
                if (!string.IsNullOrEmpty(dgvMain[0, row].Value.ToString()))
                {
                    sVal = GetQTDQT(nBegin + 10);
                    dgvMain[3, row].Value = sVal;           //接收亚音
                    dgvMain[3, row].ReadOnly = false;
                }
                else
                {
                    dgvMain[3, row].Value = "";
                    dgvMain[3, row].ReadOnly = true;
                }
                sVal = "";
                // Byte 12 holds the power bit. Byte 13 packs several flags: bit 0x01 for
                // bandwidth, bits 0x06 for squelch mode and bit 0x20 for the open-tone switch, so
                // three columns read that one byte.
                if (!string.IsNullOrEmpty(dgvMain[0, row].Value.ToString()))
                {
                    dgvMain[4, row].Value = GetPower(ShareData.DataList[nBegin + 12]);          //功率
                    dgvMain[5, row].Value = GetBandwidth(ShareData.DataList[nBegin + 13]);      //带宽
                    dgvMain[6, row].Value = GetMuteMode(ShareData.DataList[nBegin + 13]);       //静噪模式
                    // Bit 0x20 of byte 13 sets the open-tone column to ON or OFF. For example, a
                    // byte of 0x21 gives ON together with Wide bandwidth.
                    if ((ShareData.DataList[nBegin + 13] & 0x20) > 0)
                    {
                        if (ShareData.English)
                        {
                            sVal = "ON";
                        }
                        else
                        {
                            sVal = "开";
                        }
                    }
                    else
                    {
                        if (ShareData.English)
                        {
                            sVal = "OFF";
                        }
                        else
                        {
                            sVal = "关";
                        }
                    }
                    dgvMain[7, row].Value = sVal;                                               //OPEN TONE
                    dgvMain[8, row].ReadOnly = false;
                    // Channel names come from a separate table with 8 bytes per channel and end at
                    // the first 0 byte. With a name base of 0x2000, row 2 reads 0x2010 to 0x2017.
                    dgvMain[8, row].Value = GetName((ShareData.cnChannelNameStartH * 256) + ShareData.cnChannelNameStartL + (row * 8), 8, 0); // 信道名
                }
                else
                {
                    // Rows without a first frequency get empty text in columns 4 to 8, and only
                    // the name column is explicitly locked here.
                    dgvMain[4, row].Value = "";
                    dgvMain[5, row].Value = "";
                    dgvMain[6, row].Value = "";
                    dgvMain[7, row].Value = "";
                    dgvMain[8, row].Value = "";
                    dgvMain[8, row].ReadOnly = true;
                }
            }
            //第一页左边
            dgvConfigurationLeft[0, 0].Value = GetStatus(ShareData.DataList[920]);             //背光常亮
            dgvConfigurationLeft[0, 1].Value = GetStatus(ShareData.DataList[917]);             //开机画面
            dgvConfigurationLeft[0, 2].Value = GetLanguage(ShareData.DataList[982]);             //语言

            // GetSecond multiplies the stored value by the step. Here a value of 3 shows "45S" and
            // any value above 40 shows "OFF"; with both flags false, 0 shows "0S".
            dgvConfigurationLeft[0, 3].Value = GetSecond(ShareData.DataList[918], false, false, 40, 15);   //背光时间
            // With the off flag set, 0 shows "OFF". Values 1 to 10 show that many seconds, and
            // anything above 10 also shows "OFF".
            dgvConfigurationLeft[0, 4].Value = GetSecond(ShareData.DataList[919], true, false, 10, 1);   //屏保时间
            // The four known codes 0 to 3 map to OFF, BOT, EOT and BOTH. Any other byte falls back
            // to the same text as 0.
            switch (ShareData.DataList[929])//BOT/EOT提醒
            {
                case 0:
                    if (ShareData.English)
                    {
                        sVal = "OFF";
                    }
                    else
                    {
                        sVal = "关";
                    }
                    break;
                case 1:
                    if (ShareData.English)
                    {
                        sVal = "BOT";
                    }
                    else
                    {
                        sVal = "起始";
                    }
                    break;
                case 2:
                    if (ShareData.English)
                    {
                        sVal = "EOT";
                    }
                    else
                    {
                        sVal = "结束";
                    }
                    break;
                case 3:
                    if (ShareData.English)
                    {
                        sVal = "BOTH";
                    }
                    else
                    {
                        sVal = "起始+结束";
                    }
                    break;
                default:
                    if (ShareData.English)
                    {
                        sVal = "OFF";
                    }
                    else
                    {
                        sVal = "关";
                    }
                    break;
            }
            dgvConfigurationLeft[0, 5].Value = sVal;
            dgvConfigurationLeft[0, 6].Value = GetStatus(ShareData.DataList[921]);        //按键音量
            dgvConfigurationLeft[0, 7].Value = GetStatus(ShareData.DataList[922]);        //选台音效
            dgvConfigurationLeft[0, 8].Value = GetStatus(ShareData.DataList[923]);        //收信登记
            dgvConfigurationLeft[0, 9].Value = GetStatus(ShareData.DataList[924]);        //SMRU
            dgvConfigurationLeft[0, 10].Value = GetStatus(ShareData.DataList[925]);        //SQ

            // Both flags are set here, so 0 shows "ON", exactly 21 shows "OFF", above 21 shows
            // "OFF", and 1 to 20 show seconds at a step of 1 (5 gives "5S").
            dgvConfigurationLeft[0, 11].Value = GetSecond(ShareData.DataList[928], true, true, 21, 1);     //自动断电
            // The sidetone setting has codes 0 to 3, with unknown values shown as OFF like code 0.
            switch (ShareData.DataList[952])
            {
                case 0:
                    if (ShareData.English)
                    {
                        sVal = "OFF";
                    }
                    else
                    {
                        sVal = "关";
                    }
                    break;
                case 1:
                    if (ShareData.English)
                    {
                        sVal = "DT-ST";
                    }
                    else
                    {
                        sVal = "按键侧音";
                    }
                    break;
                case 2:
                    if (ShareData.English)
                    {
                        sVal = "ANI-ST";
                    }
                    else
                    {
                        sVal = "身份码侧音";
                    }
                    break;
                case 3:
                    if (ShareData.English)
                    {
                        sVal = "DT+ANI";
                    }
                    else
                    {
                        sVal = "按键侧音+身份码侧音";
                    }
                    break;
                default:
                    if (ShareData.English)
                    {
                        sVal = "OFF";
                    }
                    else
                    {
                        sVal = "关";
                    }
                    break;
            }
            dgvConfigurationLeft[0, 12].Value = sVal;
            dgvConfigurationLeft[0, 13].Value = GetStatus(ShareData.DataList[944]);           //发射监控

            // GetMS uses the same scaling in milliseconds. With a step of 100 and a maximum of 30,
            // a stored 5 shows "500ms".
            dgvConfigurationLeft[0, 14].Value = GetMS(ShareData.DataList[945], false, false, 30, 100);  //设置延迟
            // This setting has no OFF choice. Code 0 is BOT, 1 is EOT and 2 is BOTH, and unknown
            // codes show BOT.
            switch (ShareData.DataList[955])//数字信号回馈
            {
                case 0:
                    if (ShareData.English)
                    {
                        sVal = "BOT";
                    }
                    else
                    {
                        sVal = "起始";
                    }
                    break;
                case 1:
                    if (ShareData.English)
                    {
                        sVal = "EOT";
                    }
                    else
                    {
                        sVal = "结束";
                    }
                    break;
                case 2:
                    if (ShareData.English)
                    {
                        sVal = "BOTH";
                    }
                    else
                    {
                        sVal = "起始+结束";
                    }
                    break;
                default:
                    if (ShareData.English)
                    {
                        sVal = "BOT";
                    }
                    else
                    {
                        sVal = "起始";
                    }
                    break;
            }
            dgvConfigurationLeft[0, 15].Value = sVal;
            // Values 1 to 10 show whole seconds, while 0 or anything above 10 shows "OFF".
            dgvConfigurationLeft[0, 16].Value = GetSecond(ShareData.DataList[992], true, false, 10, 1);    //超时提醒
            // Scan mode codes 0 to 2 map to TO, CO and SE, and unknown codes fall back to TO.
            switch (ShareData.DataList[927])//扫描方式
            {
                case 0:
                    if (ShareData.English)
                    {
                        sVal = "TO";
                    }
                    else
                    {
                        sVal = "时间";
                    }
                    break;
                case 1:
                    if (ShareData.English)
                    {
                        sVal = "CO";
                    }
                    else
                    {
                        sVal = "载波";
                    }
                    break;
                case 2:
                    if (ShareData.English)
                    {
                        sVal = "SE";
                    }
                    else
                    {
                        sVal = "搜索";
                    }
                    break;
                default:
                    if (ShareData.English)
                    {
                        sVal = "TO";
                    }
                    else
                    {
                        sVal = "时间";
                    }
                    break;
            }
            dgvConfigurationLeft[0, 17].Value = sVal;
            // The scan resume byte is shown as a level number. 0 is "OFF", and any other value is
            // printed as it stands, so 4 gives "4Level".
            if (ShareData.English)              //扫描恢复时间
            {
                if (ShareData.DataList[926] == 0)
                {
                    sVal = "OFF";
                }
                else
                {
                    sVal = string.Format("{0}Level", ShareData.DataList[926]);
                }
            }
            else
            {
                if (ShareData.DataList[926] == 0)
                {
                    sVal = "关";
                }
                else
                {
                    sVal = string.Format("{0}级", ShareData.DataList[926]);
                }
            }
            dgvConfigurationLeft[0, 18].Value = sVal;
            dgvConfigurationLeft[0, 19].Value = GetStatus(ShareData.DataList[953]);              //快速调谐
            dgvConfigurationLeft[0, 20].Value = GetStatus(ShareData.DataList[954]);     //VOX
            dgvConfigurationLeft[0, 21].Value = GetStatus(ShareData.DataList[956]);     //双显
            // The default channel is a 16-bit number stored high byte first at offsets 942 and
            // 943, and GetChannel formats it.
            dgvConfigurationLeft[0, 22].Value = GetChannel(ShareData.DataList[942], ShareData.DataList[943]);     //默认信道

            //第一页右边
            if (ShareData.English)
            {
                // Work mode 1 is the repeater mode. 0 and every other value show the normal radio
                // mode.
                if (ShareData.DataList[981] == 0)
                {
                    sVal = "Radio";                 //工作模式
                }
                else if (ShareData.DataList[981] == 1)
                {
                    sVal = "RPT Mode";               //工作模式
                }
                else
                {
                    sVal = "Radio";                 //工作模式
                }
            }
            else
            {
                if (ShareData.DataList[981] == 0)
                {
                    sVal = "对讲机模式";                 //工作模式
                }
                else if (ShareData.DataList[981] == 1)
                {
                    sVal = "中转模式";               //工作模式
                }
                else
                {
                    sVal = "对讲机模式";                 //工作模式
                }
            }
            dgvConfigurationRight[0, 0].Value = sVal;



            if (ShareData.English)
            {
                // Repeat method 2 is the two-way variant. 1 and every unknown value show the
                // one-way text.
                if (ShareData.DataList[957] == 1)
                {
                    sVal = "X-DIRPT";                   //中转方式
                }
                else if (ShareData.DataList[957] == 2)
                {
                    sVal = "X-TWRPT";                   //中转方式
                }
                else
                {
                    sVal = "X-DIRPT";                   //中转方式
                }
            }
            else
            {
                if (ShareData.DataList[957] == 1)
                {
                    sVal = "跨段单向中转";                   //中转方式
                }
                else if (ShareData.DataList[957] == 2)
                {
                    sVal = "跨段双向中转";                   //中转方式
                }
                else
                {
                    sVal = "跨段单向中转";                   //中转方式
                }
            }
            dgvConfigurationRight[0, 1].Value = sVal;



            dgvConfigurationRight[0, 2].Value = GetStatus(ShareData.DataList[958]);     //中转标识
            dgvConfigurationRight[0, 3].Value = GetStatus(ShareData.DataList[959]);     //发射解码
            // These two lengths use a step of 10 ms and a maximum of 50, so a stored 12 shows
            // "120ms".
            dgvConfigurationRight[0, 4].Value = GetMS(ShareData.DataList[966], false, false, 50, 10);   //首字长
            dgvConfigurationRight[0, 5].Value = GetMS(ShareData.DataList[967], false, false, 50, 10);//DTMF长度
            // The TX tone choice is shown as fixed numeric strings that do not depend on the
            // language. Codes 0 to 3 are supported, and unknown codes show the same as 0.
            switch (ShareData.DataList[960])//TX
            {
                case 0:
                    sVal = "1750";
                    break;
                case 1:
                    sVal = "2100";
                    break;
                case 2:
                    sVal = "1000";
                    break;
                case 3:
                    sVal = "1450";
                    break;
                default:
                    sVal = "1750";
                    break;
            }
            dgvConfigurationRight[0, 6].Value = sVal;
            dgvConfigurationRight[0, 7].Value = GetStatus(ShareData.DataList[996]);     //遥毙
            // With the off flag set, 0 shows "OFF", 1 to 50 show multiples of 100 ms, and values
            // above 50 show "OFF".
            dgvConfigurationRight[0, 8].Value = GetMS(ShareData.DataList[997], true, false, 50, 100);//遥毙间隔时间
            dgvConfigurationRight[0, 9].Value = GetStatus(ShareData.DataList[998]);     //ANI-EDIT
            // Codes 0 to 2 select receive, transmit, or both for the memory setting. Unknown codes
            // show as 0.
            switch (ShareData.DataList[999])        //QT/DT-MEM
            {
                case 0:
                    if (ShareData.English)
                    {
                        sVal = "RX QT/DT-MEM";
                    }
                    else
                    {
                        sVal = "接收保存";
                    }
                    break;
                case 1:
                    if (ShareData.English)
                    {
                        sVal = "TX QT/DT-MEM";
                    }
                    else
                    {
                        sVal = "发送保存";
                    }
                    break;
                case 2:
                    if (ShareData.English)
                    {
                        sVal = "RX&TX QT/DT-MEM";
                    }
                    else
                    {
                        sVal = "接收&发送保存";
                    }
                    break;
                default:
                    if (ShareData.English)
                    {
                        sVal = "RX QT/DT-MEM";
                    }
                    else
                    {
                        sVal = "接收保存";
                    }
                    break;
            }
            dgvConfigurationRight[0, 10].Value = sVal;
            // Codes 0 to 3 map to OFF, TX, RX and TX&RX, with unknown codes shown as OFF.
            switch (ShareData.DataList[1001])//监听方式
            {
                case 0:
                    if (ShareData.English)
                    {
                        sVal = "OFF";
                    }
                    else
                    {
                        sVal = "关";
                    }
                    break;
                case 1:
                    if (ShareData.English)
                    {
                        sVal = "TX";
                    }
                    else
                    {
                        sVal = "发射";
                    }
                    break;
                case 2:
                    if (ShareData.English)
                    {
                        sVal = "RX";
                    }
                    else
                    {
                        sVal = "接收";
                    }
                    break;
                case 3:
                    if (ShareData.English)
                    {
                        sVal = "TX&RX";
                    }
                    else
                    {
                        sVal = "发射&接收";
                    }
                    break;
                default:
                    if (ShareData.English)
                    {
                        sVal = "OFF";
                    }
                    else
                    {
                        sVal = "关";
                    }
                    break;
            }
            dgvConfigurationRight[0, 11].Value = sVal;
            if (ShareData.English)
            {
                // Value 1 selects the battery voltage display. 0 and unknown values select the
                // message display.
                if (ShareData.DataList[896] == 0)
                {
                    sVal = "MSG";
                }
                else if (ShareData.DataList[896] == 1)
                {
                    sVal = "BATT-V";
                }
                else
                {
                    sVal = "MSG";
                }
            }
            else
            {
                if (ShareData.DataList[896] == 0)
                {
                    sVal = "开机画面";
                }
                else if (ShareData.DataList[896] == 1)
                {
                    sVal = "电池电压";
                }
                else
                {
                    sVal = "开机画面";
                }
            }
            dgvConfigurationRight[0, 12].Value = sVal;
            // Two 6-byte text fields at 930 and 936 are read up to the first 0xFF byte.
            dgvConfigurationRight[0, 13].Value = GetName(930, 6, 0xff);
            dgvConfigurationRight[0, 14].Value = GetName(936, 6, 0xff);
            dgvConfigurationRight[0, 15].Value = GetScrambleFreq(ShareData.DataList[973]);

            //开机vfo模式
            dgvVFOMode[0, 0].Value = GetMode(ShareData.DataList[964]);
            // The two VFO mode bytes are for sides A and B. Each shows one of four modes, and
            // unknown codes show as VFO.
            dgvVFOMode[1, 0].Value = GetMode(ShareData.DataList[965]);
            //开机信道
            dgvVFOCh[0, 0].Value = GetChannel(ShareData.DataList[969], ShareData.DataList[970]);
            // Each power-on channel is a high/low byte pair: 969/970 for side A and 971/972 for
            // side B.
            dgvVFOCh[1, 0].Value = GetChannel(ShareData.DataList[971], ShareData.DataList[972]);
            //VFO频率A TX
            sVal = GetFrequency(1024);
            // The VFO blocks are 64 bytes apart, A at 1024 and B at 1088, with the same inner
            // layout. An erased or unparsable TX frequency shows as RadioFreqLow with five
            // decimals, so the cell is never blank.
            if (string.IsNullOrEmpty(sVal) || !ShareData.IsNumeric(sVal))
            {
                sVal = string.Format("{0:F5}", ShareData.RadioFreqLow);
            }
            dgvVFOSetting[0, 0].Value = sVal;
            //VFO频率B TX
            sVal = GetFrequency(1088);
            if (string.IsNullOrEmpty(sVal) || !ShareData.IsNumeric(sVal))
            {
                sVal = string.Format("{0:F5}", ShareData.RadioFreqLow);
            }
            // The RX frequencies just below get no such fallback and may show "". The tone, power
            // and flag bytes follow the same offsets in both blocks (+8, +10, +12, +13, +14, +15).
            dgvVFOSetting[1, 0].Value = sVal;
            //VFO频率A RX
            dgvVFOSetting[0, 1].Value = GetFrequency(1028);
            //VFO频率B RX
            dgvVFOSetting[1, 1].Value = GetFrequency(1092);
            //VFO TX A CTC/DCS
            dgvVFOSetting[0, 2].Value = GetQTDQT(1032);
            //VFO TX B CTC/DCS
            dgvVFOSetting[1, 2].Value = GetQTDQT(1096);
            //VFO RX A CTC/DCS
            dgvVFOSetting[0, 3].Value = GetQTDQT(1034);
            //VFO RX B CTC/DCS
            dgvVFOSetting[1, 3].Value = GetQTDQT(1098);
            //VFO Power A
            dgvVFOSetting[0, 4].Value = GetPower(ShareData.DataList[1036]);
            //VFO Power B
            dgvVFOSetting[1, 4].Value = GetPower(ShareData.DataList[1100]);
            //BandWidth A
            dgvVFOSetting[0, 5].Value = GetBandwidth(ShareData.DataList[1037]);
            //BandWidth B
            dgvVFOSetting[1, 5].Value = GetBandwidth(ShareData.DataList[1101]);
            //静噪 A
            dgvVFOSetting[0, 6].Value = GetMuteMode(ShareData.DataList[1037]);
            //静噪 B
            dgvVFOSetting[1, 6].Value = GetMuteMode(ShareData.DataList[1101]);
            //方向 A
            dgvVFOSetting[0, 7].Value = GetDirections(ShareData.DataList[1037]);
            //方向 B
            dgvVFOSetting[1, 7].Value = GetDirections(ShareData.DataList[1101]);
            //狭带步进 A
            dgvVFOSetting[0, 8].Value = GetSteppedFrequency(ShareData.DataList[1038]);
            //狭带步进 B
            dgvVFOSetting[1, 8].Value = GetSteppedFrequency(ShareData.DataList[1102]);
            //调频 A
            dgvVFOSetting[0, 9].Value = ShareData.DataList[1039].ToString();
            //调频 B
            dgvVFOSetting[1, 9].Value = ShareData.DataList[1103].ToString();
            //用户按键PF1
            if (ShareData.DataList[961] > 1)
            {
                //默认CALL功能值
                cmbPF1DEFI.SelectedIndex = 0;
                // A PF1 value above 1 is replaced by 0 in DataList as well as in the combo box, so
                // a later write of the buffer carries the default.
                ShareData.DataList[961] = 0;
            }
            else
            {
                // The stored byte is used directly as SelectedIndex, so cmbPF1DEFI needs at least
                // two items; a larger index would throw ArgumentOutOfRangeException.
                cmbPF1DEFI.SelectedIndex = ShareData.DataList[961];
            }
            //用户按键PF3
            if (ShareData.DataList[962] > 7)
            {
                //默认SCAN功能值
                cmbPF3DEFI.SelectedIndex = 7;
                // A PF3 value above 7 is clamped to 7 in both the combo box and the buffer. The
                // combo box therefore needs at least eight items.
                ShareData.DataList[962] = 7;
            }
            else
            {
                cmbPF3DEFI.SelectedIndex = ShareData.DataList[962];
            }
            //设备EX S/N
            txtDeviceSn.Text = GetSn();
            //开机画面编辑
            txtDisplayEdit.Text = GetName(897, 16, 0xff);
            //Scan A
            if (ShareData.DataList[993] > 10)
            {
                // A scan-A value above 10 selects the "all" radio button and is written back to
                // DataList as 0, the same code that selects "all" in the switch.
                rdbScanAALL.Checked = true;
                ShareData.DataList[993] = 0;
            }
            else
            {
                // Values 0 to 10 each check one radio button. Because the buttons are assumed to
                // share a group, checking one clears the others.
                switch (ShareData.DataList[993])
                {
                    case 0:
                        rdbScanAALL.Checked = true;
                        break;
                    case 1:
                        rdbScanA1.Checked = true;
                        break;
                    case 2:
                        rdbScanA2.Checked = true;
                        break;
                    case 3:
                        rdbScanA3.Checked = true;
                        break;
                    case 4:
                        rdbScanA4.Checked = true;
                        break;
                    case 5:
                        rdbScanA5.Checked = true;
                        break;
                    case 6:
                        rdbScanA6.Checked = true;
                        break;
                    case 7:
                        rdbScanA7.Checked = true;
                        break;
                    case 8:
                        rdbScanA8.Checked = true;
                        break;
                    case 9:
                        rdbScanA9.Checked = true;
                        break;
                    case 10:
                        rdbScanA10.Checked = true;
                        break;
                }
            }
            //Scan B
            if (ShareData.DataList[994] > 10)
            {
                // Scan B follows the same rule as scan A: a value above 10 is reset to 0 and shown
                // as "all".
                rdbScanBALL.Checked = true;
                ShareData.DataList[994] = 0;
            }
            else
            {
                switch (ShareData.DataList[994])
                {
                    case 0:
                        rdbScanBALL.Checked = true;
                        break;
                    case 1:
                        rdbScanB1.Checked = true;
                        break;
                    case 2:
                        rdbScanB2.Checked = true;
                        break;
                    case 3:
                        rdbScanB3.Checked = true;
                        break;
                    case 4:
                        rdbScanB4.Checked = true;
                        break;
                    case 5:
                        rdbScanB5.Checked = true;
                        break;
                    case 6:
                        rdbScanB6.Checked = true;
                        break;
                    case 7:
                        rdbScanB7.Checked = true;
                        break;
                    case 8:
                        rdbScanB8.Checked = true;
                        break;
                    case 9:
                        rdbScanB9.Checked = true;
                        break;
                    case 10:
                        rdbScanB10.Checked = true;
                        break;
                }
            }
            //扫描范围菜单
            col = 0;
            // The first 40 bytes of DataList hold ten scan ranges of 4 bytes each: start high/low,
            // then end high/low. row steps by 4 through the bytes and col counts ranges 0 to 9, so
            // the third range (col 2) reads bytes 8 to 11.
            for (row = 0; row < 40; row += 4)
            {
                switch (col)
                {
                    case 0:
                        cmbCHFrom1.Text = GetChannel(ShareData.DataList[row], ShareData.DataList[row + 1]);
                        cmbCHTo1.Text = GetChannel(ShareData.DataList[row + 2], ShareData.DataList[row + 3]);
                        break;
                    case 1:
                        cmbCHFrom2.Text = GetChannel(ShareData.DataList[row], ShareData.DataList[row + 1]);
                        cmbCHTo2.Text = GetChannel(ShareData.DataList[row + 2], ShareData.DataList[row + 3]);
                        break;
                    case 2:
                        cmbCHFrom3.Text = GetChannel(ShareData.DataList[row], ShareData.DataList[row + 1]);
                        cmbCHTo3.Text = GetChannel(ShareData.DataList[row + 2], ShareData.DataList[row + 3]);
                        break;
                    case 3:
                        cmbCHFrom4.Text = GetChannel(ShareData.DataList[row], ShareData.DataList[row + 1]);
                        cmbCHTo4.Text = GetChannel(ShareData.DataList[row + 2], ShareData.DataList[row + 3]);
                        break;
                    case 4:
                        cmbCHFrom5.Text = GetChannel(ShareData.DataList[row], ShareData.DataList[row + 1]);
                        cmbCHTo5.Text = GetChannel(ShareData.DataList[row + 2], ShareData.DataList[row + 3]);
                        break;
                    case 5:
                        cmbCHFrom6.Text = GetChannel(ShareData.DataList[row], ShareData.DataList[row + 1]);
                        cmbCHTo6.Text = GetChannel(ShareData.DataList[row + 2], ShareData.DataList[row + 3]);
                        break;
                    case 6:
                        cmbCHFrom7.Text = GetChannel(ShareData.DataList[row], ShareData.DataList[row + 1]);
                        cmbCHTo7.Text = GetChannel(ShareData.DataList[row + 2], ShareData.DataList[row + 3]);
                        break;
                    case 7:
                        cmbCHFrom8.Text = GetChannel(ShareData.DataList[row], ShareData.DataList[row + 1]);
                        cmbCHTo8.Text = GetChannel(ShareData.DataList[row + 2], ShareData.DataList[row + 3]);
                        break;
                    case 8:
                        cmbCHFrom9.Text = GetChannel(ShareData.DataList[row], ShareData.DataList[row + 1]);
                        cmbCHTo9.Text = GetChannel(ShareData.DataList[row + 2], ShareData.DataList[row + 3]);
                        break;
                    case 9:
                        cmbCHFrom10.Text = GetChannel(ShareData.DataList[row], ShareData.DataList[row + 1]);
                        cmbCHTo10.Text = GetChannel(ShareData.DataList[row + 2], ShareData.DataList[row + 3]);
                        break;
                }
                col++;
            }
            //当前群组 值
            if (ShareData.DataList[1002] > 19)
            {
                // A group index above 19 is reset to 0 in both the combo box and the buffer. The
                // combo box must hold at least 20 items.
                cmbCurrentGroup.SelectedIndex = 0;
                ShareData.DataList[1002] = 0;
            }
            else
            {
                cmbCurrentGroup.SelectedIndex = ShareData.DataList[1002];
            }
            //呼叫功能中的 CODE 和 NAME
            for (row = 0; row < 20; row++)
            {
                // The 20 call entries read codes from 0x80 and names from 0x100, 6 bytes each. The
                // 120 code bytes end at 0xF7, before the name table.
                dgvCall[0, row].Value = GetCode(row, 0);
                dgvCall[1, row].Value = GetCallName(row, 1);
            }
        }

        /// <summary>
        /// Empties column 0 and makes columns 1 to 8 read-only for a row that holds no channel.
        /// Column 0 keeps whatever ReadOnly state it had.
        /// </summary>
        private void InitRow(int row)
        {
            dgvMain[0, row].Value = "";
            ClearRow(row);
            for (int c = 1; c <= 8; c++)
            {
                dgvMain[c, row].ReadOnly = true;
            }
        }

        /// <summary>
        ///获取频率
        /// </summary>
        /// <param name="nBegin">4字节数据的开始位置</param>
        /// <returns>返回频率，最多5位小数点</returns>
        private string GetFrequency(int nBegin)
        {
            // Four 0xFF bytes mark an erased frequency and return "". Callers treat that as 0 or
            // substitute a default.
            if (ShareData.DataList[nBegin] == 0xff && ShareData.DataList[nBegin + 1] == 0xff && ShareData.DataList[nBegin + 2] == 0xff && ShareData.DataList[nBegin + 3] == 0xff)
            {
                return "";
            }
            string sSource = "";
            long lSource = 0;
            // Each byte becomes two hex digits and the string is parsed back as hex, giving a
            // big-endian 32-bit value. Bytes 00 DD 40 A0 give 14500000.
            sSource = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", ShareData.DataList[nBegin], ShareData.DataList[nBegin + 1],
                                                                ShareData.DataList[nBegin + 2], ShareData.DataList[nBegin + 3]);
            lSource = long.Parse(sSource, System.Globalization.NumberStyles.HexNumber);
            // The integer is in units of 10 Hz and is printed with five decimals, so 14500000 /
            // 100000 gives "145.00000".
            sSource = string.Format("{0:F5}", lSource / 100000.0);
            return sSource;
        }

        /// <summary>
        /// 获取亚音
        /// </summary>
        /// <param name="nBegin">2字节的数据起始位置</param>
        /// <returns>返回的亚音字符串</returns>
        private string GetQTDQT(int nBegin)
        {
            // Decodes a 2-byte tone field. Two zero bytes mean off; bit 0x40 of the first byte
            // selects a digital code; otherwise the field holds an analog tone in tenths.
            StringBuilder sbSource = new StringBuilder();
            string sTmp = "";
            string result = "";
            // 为关
            if (ShareData.DataList[nBegin] == 0 && ShareData.DataList[nBegin + 1] == 0)
            {
                if (ShareData.English)
                {
                    result = "None";
                }
                else
                {
                    result = "关";
                }
                return result;
            }
            //检查当前为DQT
            if ((ShareData.DataList[nBegin] & 0x40) > 0)
            {
                // A digital code is "D", then "I" if bit 0x20 of the first byte is set or "N" if
                // not, then three octal digits built from the second byte.
                sbSource.Append("D");
                if ((ShareData.DataList[nBegin] & 0x20) > 0)
                {
                    sbSource.Append("I");
                }
                else
                {
                    sbSource.Append("N");
                }
                // The first digit comes from the top two bits of the second byte, plus 4 when bit
                // 0x01 of the first byte is set, so it ranges from 0 to 7. For example, bytes 0x40
                // 0x53 give "DN123".
                if ((ShareData.DataList[nBegin] & 0x01) > 0)
                {
                    sTmp = string.Format("{0}", (ShareData.DataList[nBegin + 1] & 0xC0) / 0x40 + 4);
                }
                else
                {
                    sTmp = string.Format("{0}", (ShareData.DataList[nBegin + 1] & 0xC0) / 0x40);
                }
                sbSource.Append(sTmp);

                // The middle digit comes from bits 0x38 and the last digit from bits 0x07. For
                // 0x53 these are 2 and 3.
                sTmp = string.Format("{0}", (ShareData.DataList[nBegin + 1] & 0x38) / 0x08);
                sbSource.Append(sTmp);

                sTmp = string.Format("{0}", (ShareData.DataList[nBegin + 1] & 0x07));
                sbSource.Append(sTmp);
                result = sbSource.ToString();
            }
            else
            {
                // An analog tone takes the low nibble of the first byte as its high part, so bytes
                // 0x03 0x7A give 890, shown as "89.0".
                int tone = (ShareData.DataList[nBegin] & 0x0f) * 256 + ShareData.DataList[nBegin + 1];
                // Values above 2541 or not above 0 show as off rather than as an unsupported tone
                // number.
                if (tone > 2541 || tone <= 0)
                {
                    if (ShareData.English)
                    {
                        result = "None";
                    }
                    else
                    {
                        result = "关";
                    }
                }
                else
                {
                    result = string.Format("{0:F1}", tone / 10.0);
                }
            }
            return result;
        }

        /// <summary>
        /// Only 1 is shown as on. 0 and every other value show as off.
        /// </summary>
        private string GetStatus(int nValue)
        {
            string result = "";
            if (ShareData.English)
            {
                if (nValue == 0)
                {
                    result = "OFF";
                }
                else if (nValue == 1)
                {
                    result = "ON";
                }
                else
                {
                    result = "OFF";
                }
            }
            else
            {
                if (nValue == 0)
                {
                    result = "关";
                }
                else if (nValue == 1)
                {
                    result = "开";
                }
                else
                {
                    result = "关";
                }
            }
            return result;
        }

        /// <summary>
        /// Formats a count of seconds as value times nStep. off makes 0 mean OFF, and on together
        /// with off makes 0 mean ON and nMax mean OFF.
        /// </summary>
        private string GetSecond(int nValue, bool off, bool on, int nMax, int nStep)
        {
            string result = "";
            if (ShareData.English)
            {
                // Any value above nMax shows OFF, whatever the flags are.
                if (nValue > nMax)
                {
                    result = "OFF";
                }
                else if (on && off)
                {
                    // In the combined mode both ends of the range are words, and only 1 to nMax-1
                    // are shown as seconds.
                    if (nValue == 0)
                    {
                        result = "ON";
                    }
                    else if (nValue == nMax)
                    {
                        result = "OFF";
                    }
                    else
                    {
                        result = string.Format("{0}S", nValue * nStep);
                    }
                }
                else if (off)
                {
                    // With only off set, nMax itself is still shown as a number of seconds, for
                    // example 10 with a step of 1 gives "10S".
                    if (nValue == 0)
                    {
                        result = "OFF";
                    }
                    else
                    {
                        result = string.Format("{0}S", nValue * nStep);
                    }
                }
                else
                {
                    result = string.Format("{0}S", nValue * nStep);
                }
            }
            else
            {
                // The Chinese branch repeats the English rules exactly and differs only in the
                // words and the seconds suffix.
                if (nValue > nMax)
                {
                    result = "关";
                }
                else if (on && off)
                {
                    if (nValue == 0)
                    {
                        result = "开";
                    }
                    else if (nValue == nMax)
                    {
                        result = "关";
                    }
                    else
                    {
                        result = string.Format("{0}秒", nValue * nStep);
                    }
                }
                else if (off)
                {
                    if (nValue == 0)
                    {
                        result = "关";
                    }
                    else
                    {
                        result = string.Format("{0}秒", nValue * nStep);
                    }
                }
                else
                {
                    result = string.Format("{0}秒", nValue * nStep);
                }
            }
            return result;
        }

        /// <summary>
        /// Works like GetSecond with a milliseconds suffix. Values above nMax show OFF when off is
        /// set, or else the text built from nStep.
        /// </summary>
        private string GetMS(int nValue, bool off, bool on, int nMax, int nStep)
        {
            string result = "";
            if (ShareData.English)
            {
                if (nValue > nMax)
                {
                    if (off)
                    {
                        result = "OFF";
                    }
                    else
                    {
                        result = string.Format("{0}ms", nStep);
                    }
                }
                else if (on && off)
                {
                    // With both flags set, 0 is ON, nMax is OFF, and values in between are scaled
                    // by nStep.
                    if (nValue == 0)
                    {
                        result = "ON";
                    }
                    else if (nValue == nMax)
                    {
                        result = "OFF";
                    }
                    else
                    {
                        result = string.Format("{0}ms", nValue * nStep);
                    }
                }
                else if (off)
                {
                    if (nValue == 0)
                    {
                        result = "OFF";
                    }
                    else
                    {
                        result = string.Format("{0}ms", nValue * nStep);
                    }
                }
                else
                {
                    result = string.Format("{0}ms", nValue * nStep);
                }
            }
            else
            {
                // The Chinese branch follows the same rules as the English one, with Chinese words
                // and a millisecond suffix.
                if (nValue > nMax)
                {
                    if (off)
                    {
                        result = "关";
                    }
                    else
                    {
                        result = string.Format("{0}毫秒", nStep);
                    }
                }
                else if (on && off)
                {
                    if (nValue == 0)
                    {
                        result = "开";
                    }
                    else if (nValue == nMax)
                    {
                        result = "关";
                    }
                    else
                    {
                        result = string.Format("{0}毫秒", nValue * nStep);
                    }
                }
                else if (off)
                {
                    if (nValue == 0)
                    {
                        result = "关";
                    }
                    else
                    {
                        result = string.Format("{0}毫秒", nValue * nStep);
                    }
                }
                else
                {
                    result = string.Format("{0}毫秒", nValue * nStep);
                }
            }
            return result;
        }

        /// <summary>
        /// Value 0 selects Chinese. 1 and any other value select English.
        /// </summary>
        private string GetLanguage(int nValue)
        {
            string result = "";
            if (ShareData.English)
            {
                if (nValue == 0)
                {
                    result = "CHINESE";
                }
                else if (nValue == 1)
                {
                    result = "ENGLISH";
                }
                else
                {
                    result = "ENGLISH";
                }
            }
            else
            {
                if (nValue == 0)
                {
                    result = "中文";
                }
                else if (nValue == 1)
                {
                    result = "英文";
                }
                else
                {
                    result = "英文";
                }
            }
            return result;
        }

        /// <summary>
        /// Joins two bytes as high * 256 + low, so 0x01 and 0x2C give 300.
        /// </summary>
        private ushort Byte2short(byte high, byte low)
        {
            ushort value = 0;
            value = high;
            value <<= 8;
            value += low;
            return value;
        }

        /// <summary>
        /// Shows a 16-bit channel number with at least three digits, so 0x00 0x2A gives "CH-042". A
        /// stored 0 is shown as "CH-001".
        /// </summary>
        private string GetChannel(byte high, byte low)
        {
            ushort value = Byte2short(high, low);
            if (value == 0)
            {
                value++;
            }
            return string.Format("CH-{0:D3}", value);
        }

        /// <summary>
        /// Reads up to nLen bytes from DataList at nBegin and cuts them at the first byte equal to
        /// end. If end does not appear, all nLen bytes are used; if the first byte is end, the
        /// result is "".
        /// </summary>
        private string GetName(int nBegin, int nLen, byte end)
        {
            if (nLen <= 0)
            {
                return "";
            }
            byte[] bValue = new byte[nLen];
            int nCount = 0;
            int i = 0;
            // Array.Copy throws ArgumentException when nBegin + nLen passes the end of DataList,
            // so callers must pass offsets inside the image.
            Array.Copy(ShareData.DataList, nBegin, bValue, 0, nLen);
            for (i = 0; i < nLen; i++)
            {
                if (bValue[i] == end)
                {
                    nCount = i;
                    break;
                }
            }
            // i reaches nLen only when the loop found no terminator, in which case the whole field
            // is text.
            if (i >= nLen)
            {
                nCount = nLen;
            }
            if (nCount > 0)
            {
                byte[] bTmp = new byte[nCount];
                Array.Copy(bValue, bTmp, nCount);
                // Encoding.Default turns the bytes into text. On .NET Framework this is the system
                // ANSI code page, so non-ASCII names depend on the machine's locale.
                return Encoding.Default.GetString(bTmp);
            }
            return "";
        }

        /// <summary>
        /// The 6 serial bytes at offset 946 are handed to Byte2String together with two nibble
        /// masks, and its text is returned unchanged.
        /// </summary>
        private string GetSn()
        {
            int nBegin = 946;
            byte[] bData = new byte[6];
            Array.Copy(ShareData.DataList, nBegin, bData, 0, 6);
            return Byte2String(bData, 0x0f, 0xf0);
        }

        /// <summary>
        /// Codes 0 to 3 select the display mode for a VFO side. Unknown codes show as code 0.
        /// </summary>
        private string GetMode(int nValue)
        {
            string result = "";
            if (ShareData.English)
            {
                switch (nValue)
                {
                    case 0:
                        result = "VFO";
                        break;
                    case 1:
                        result = "CH";
                        break;
                    case 2:
                        result = "CH+Freq";
                        break;
                    case 3:
                        result = "CH+Name";
                        break;
                    default:
                        result = "VFO";
                        break;
                }
            }
            else
            {
                switch (nValue)
                {
                    case 0:
                        result = "频率模式";
                        break;
                    case 1:
                        result = "信道号";
                        break;
                    case 2:
                        result = "信道号+频率";
                        break;
                    case 3:
                        result = "信道号+信道名称";
                        break;
                    default:
                        result = "频率模式";
                        break;
                }
            }
            return result;
        }

        private string GetCode(int row, int col)
        {
            // Each call code is 6 bytes starting at 0x80, so entry 2 starts at 0x8C. The bytes go
            // to Byte2String with 0xFF.
            int nBegin = 0x80 + (row * 6);
            byte[] bValue = new byte[6];
            Array.Copy(ShareData.DataList, nBegin, bValue, 0, 6);
            return Byte2String(bValue, 0xff);
        }

        /// <summary>
        /// Call names are 6 bytes each from 0x100, ending at the first 0xFF. Entry 2 starts at
        /// 0x10C.
        /// </summary>
        private string GetCallName(int row, int col)
        {
            return GetName(0x100 + row * 6, 6, 0xff);
        }

        /// <summary>
        /// Only bit 0x02 of the byte is tested: set gives high power, clear gives low. A byte of
        /// 0x03 therefore reads High.
        /// </summary>
        private string GetPower(int nValue)
        {
            string result = "";
            if ((nValue & 0x02) > 0)
            {
                if (ShareData.English)
                {
                    result = "High";
                }
                else
                {
                    result = "高";
                }
            }
            else
            {
                if (ShareData.English)
                {
                    result = "Low";
                }
                else
                {
                    result = "低";
                }
            }
            return result;
        }

        /// <summary>
        /// Only bit 0x01 is tested: set gives wide, clear gives narrow. The same byte also holds
        /// the squelch-mode bits.
        /// </summary>
        private string GetBandwidth(int nValue)
        {
            string result = "";
            if ((nValue & 0x01) > 0)
            {
                if (ShareData.English)
                {
                    result = "Wide";
                }
                else
                {
                    result = "宽带";
                }
            }
            else
            {
                if (ShareData.English)
                {
                    result = "Narrow";
                }
                else
                {
                    result = "窄带";
                }
            }
            return result;
        }

        private string GetMuteMode(int nValue)
        {
            string result = "";
            int temp = 0;
            // Bits 1 and 2 are masked and shifted down to give a code from 0 to 3. For example,
            // 0x05 gives 0x04 >> 1 = 2, which is "QT*DTMF"; code 3 shows the same as 0.
            temp = nValue & 0x06;
            temp >>= 1;

            if (temp == 0)
            {
                result = "QT";
            }
            else if (temp == 1)
            {
                result = "QT+DTMF";
            }
            else if (temp == 2)
            {
                result = "QT*DTMF";
            }
            else
            {
                result = "QT";
            }
            return result;
        }
    }
}
