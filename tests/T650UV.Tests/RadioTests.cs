/*
 * Runs the main window's Read and Write menus against RadioStandIn. Each test fills DataList with
 * a known channel 1 (or clears it), reloads FormSetup and starts the script on an image based on
 * RadioStandIn.Blank. It then clicks a menu, closes the resulting message box and compares the
 * image file, DataList and the grid cells. The constructor sets English so that the message texts
 * can be matched.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace T650UV.Tests
{
    // Read and Write from the main window against the radio stand-in.
    public class RadioTests
    {
        private const int Channels = 0x480;
        private const int Names = 0x42F0;
        private const int Flags = 25217;

        public RadioTests()
        {
            ShareData.English = true;
        }

        // DataList holding channel 1 at the given frequency, named CH1, as LoadConfig leaves it.
        private static void SetChannel(double mhz)
        {
            for (int i = 0; i < ShareData.DataList.Length; i++)
                ShareData.DataList[i] = 0xFF;
            // RX and TX both hold the frequency; the name "CH1" is zero-padded to 8 bytes at
            // Names.
            RadioStandIn.PutMHz(ShareData.DataList, Channels, mhz);
            RadioStandIn.PutMHz(ShareData.DataList, Channels + 4, mhz);
            for (int i = 8; i < 12; i++)
                ShareData.DataList[Channels + i] = 0;
            ShareData.DataList[Channels + 12] = 2;
            ShareData.DataList[Channels + 13] = 1;
            for (int i = 0; i < 8; i++)
                ShareData.DataList[Names + i] = i < 3 ? (byte)"CH1"[i] : (byte)0;
            ShareData.DataList[Flags] = 0x9E;
            Ui.Do(() => Ui.Setup.LoadConfig());
        }

        private static string CellText(int col, int row)
        {
            DataGridView main = Ui.Field<DataGridView>(Ui.Setup, "dgvMain");
            return (string)Ui.Run(() => Convert.ToString(main[col, row].Value));
        }

        private static byte[] RadioPart(byte[] image)
        {
            // DataList covers the image from offset 1152 onward, so dropping the first 1152 bytes
            // gives the part Read and Write exchange.
            return image.Skip(1152).ToArray();
        }

        [Fact]
        public void ReadFillsDataListAndTheTabs()
        {
            SetChannel(145.5);
            byte[] image = RadioStandIn.Blank();
            // The image carries this channel. DataList is then zeroed and reloaded, so the grid
            // starts empty and any channel shown later must have come from Read.
            Array.Copy(ShareData.DataList, 0, image, 1152, ShareData.DataList.Length);
            for (int i = 0; i < ShareData.DataList.Length; i++)
                ShareData.DataList[i] = 0;
            Ui.Do(() => Ui.Setup.LoadConfig());
            Assert.Equal("", CellText(0, 0));

            using (new RadioStandIn(image))
            {
                ToolStripMenuItem write = Ui.Field<ToolStripMenuItem>(Ui.Main, "mnuWrite");
                Ui.Click("mnuRead");
                // Write is disabled while the read runs; this is checked before the message is
                // closed.
                Assert.False((bool)Ui.Run(() => write.Enabled));
                // Reading can take a while, so this waits up to 120 s for the message.
                Assert.Equal("Read successfully!", Ui.CloseMessage(120));
            }
            Assert.Equal(RadioPart(image), ShareData.DataList);
            Assert.Equal("145.50000", CellText(0, 0));
            Assert.Equal("CH1", CellText(8, 0));
            ToolStripProgressBar progress = Ui.Field<ToolStripProgressBar>(Ui.Main, "progressBar");
            Assert.Equal(412, (int)Ui.Run(() => progress.Value));
        }

        [Fact]
        public void WriteLandsInTheRadioImage()
        {
            SetChannel(145.5);
            using (RadioStandIn radio = new RadioStandIn(RadioStandIn.Blank()))
            {
                Ui.Click("mnuWrite");
                Assert.Equal("Write successfully!", Ui.CloseMessage(120));
                // The file may lag behind the success message, so this polls up to 50 × 100 ms
                // before the final compare.
                for (int i = 0; i < 50 && !RadioPart(File.ReadAllBytes(radio.ImagePath)).SequenceEqual(ShareData.DataList); i++)
                    Thread.Sleep(100);
                Assert.Equal(ShareData.DataList, RadioPart(File.ReadAllBytes(radio.ImagePath)));
            }
        }

        [Fact]
        public void WriteRefusesAChannelOutsideTheRadioBands()
        {
            // 500 MHz lies outside both of Blank's bands (136-174 and 400-480), so Write must
            // refuse and leave the image file byte for byte unchanged.
            SetChannel(500);
            byte[] image = RadioStandIn.Blank();
            using (RadioStandIn radio = new RadioStandIn(image))
            {
                Ui.Click("mnuWrite");
                string message = Ui.CloseMessage(30);
                Assert.Contains("CH No.1-RX Freq", message);
                Assert.Equal(image, File.ReadAllBytes(radio.ImagePath));
            }
        }

        [Fact]
        public void WithoutFactoryBandsTheBandMaskDecides()
        {
            SetChannel(450);
            byte[] image = RadioStandIn.Blank();
            // Erasing the 136 MHz lower limit at 68-71 removes the factory bands, leaving the five
            // bytes at 752 to decide. 450 MHz still fails, with the message starting 136~174.
            for (int i = 68; i < 72; i++)
                image[i] = 0xFF;
            byte[] limits = { 0x01, 0x13, 0x60, 0x17, 0x40 };
            Array.Copy(limits, 0, image, 752, limits.Length);
            using (new RadioStandIn(image))
            {
                Ui.Click("mnuWrite");
                string message = Ui.CloseMessage(30);
                Assert.StartsWith("RX Freq=136~174MHZ", message);
                Assert.Contains("CH No.1-RX Freq", message);
            }
        }

        [Fact]
        public void ReadWithoutARadioFailsToConnect()
        {
            // A path that does not exist, so opening the port fails.
            ShareData.CommPort = Path.Combine(Path.GetTempPath(), "no-radio-" + Guid.NewGuid().ToString("N"));
            Ui.Click("mnuRead");
            Assert.StartsWith("Failed connection!", Ui.CloseMessage(30));
        }
    }
}
