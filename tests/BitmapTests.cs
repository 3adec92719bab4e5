/*
 * Draws the analysed waveform to 24-bit BMP files and to bitmap handles, and checks the pixels
 * against a sound whose loud part is known. AnalyseHalfLoud gives a one-second stereo sound with a
 * loud second half on the left and a silent right channel. ReadBmp turns a file into a pixel grid,
 * and DrawnRows finds the rows of a column that differ from the background, so the height of the
 * drawing can be measured column by column. The last test checks the codes returned for no sound,
 * an unknown format and bad ranges.
 */
using System;
using System.IO;
using System.Linq;
using AudioWaveformAnalyzer;
using Xunit;
using Analyzer = AudioWaveformAnalyzer.AudioWaveformAnalyzer;

namespace WaveformTests
{
    public class BitmapTests
    {
        const enumWanErrorCodes OK = enumWanErrorCodes.ERR_WAN_NOERROR;
        const enumGraphicFormats BMP = enumGraphicFormats.GRAPHIC_FORMAT_BMP;

        /// <summary>A second of stereo sound at 8 kHz: left silent for 500 ms then loud, right silent.</summary>
        static void AnalyseHalfLoud(Analyzer c)
        {
            // 500 ms of a 200 Hz tone at ±30000, written into the left channel from frame 4000,
            // which is 500 ms into the 8000-frame second; the right channel and the first half
            // stay zero.
            var tone = TestHost.Tone(8000, 1, 500, 200, 30000);
            var samples = new short[8000 * 2];
            for (int i = 0; i < tone.Length; i++)
                samples[(4000 + i) * 2] = tone[i];
            ItemData.Analyse(c, 2, samples);
        }

        /// <summary>Reads a 24-bit BMP file: the pixels as 0xRRGGBB, [row from the top, column].</summary>
        static int[,] ReadBmp(string path)
        {
            byte[] d = File.ReadAllBytes(path);
            Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(d, 0, 2));
            // The size field at offset 2 must equal the file length, and the bits-per-pixel field
            // at 28 must be 24, before the offset at 10, the width at 18 and the height at 22 are
            // read.
            Assert.Equal(d.Length, BitConverter.ToInt32(d, 2));
            Assert.Equal(24, BitConverter.ToInt16(d, 28));
            int offset = BitConverter.ToInt32(d, 10), w = BitConverter.ToInt32(d, 18), h = BitConverter.ToInt32(d, 22);
            // Each row is padded to a multiple of 4 bytes: 200 pixels take 600 bytes with no
            // padding, while 30 pixels take 90 bytes, rounded up to 92.
            int stride = (w * 3 + 3) & ~3;
            var px = new int[h, w];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    // BMP stores the bottom row first, so row y from the top is read from stored
                    // row h-1-y; the bytes of a pixel are blue, green, red.
                    int p = offset + (h - 1 - y) * stride + x * 3;          // bottom-up rows
                    px[y, x] = d[p + 2] << 16 | d[p + 1] << 8 | d[p];
                }
            return px;
        }

        /// <summary>The rows of a column that differ from the background (the top-left pixel).</summary>
        static int[] DrawnRows(int[,] px, int x) =>
            Enumerable.Range(0, px.GetLength(0)).Where(y => px[y, x] != px[0, 0]).ToArray();

        [Fact]
        public void BitmapViewSaveToFile_DrawsTheRangeOfTheChosenChannel()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                AnalyseHalfLoud(c);
                string path = TestHost.TempPath("wave.bmp");

                // 200 columns over 1000 ms put the silent first half in columns 0..99 and the tone
                // in columns 100..199.
                Assert.Equal(OK, c.BitmapViewSaveToFile(0, 1000, 200, 100, enumWaveformTypes.WAVEFORM_TYPE_LEFT, path, BMP, 0));
                var px = ReadBmp(path);
                Assert.Equal((100, 200), (px.GetLength(0), px.GetLength(1)));
                // Column 0 is silent, so it has exactly one drawn row, the middle line, whose
                // colour is taken as the waveform colour.
                int middle = Assert.Single(DrawnRows(px, 0)), peak = px[middle, 0];
                Assert.InRange(middle, 49, 50);
                for (int x = 0; x < 100; x++)                           // silence: one flat middle row
                    Assert.Equal(new[] { middle }, DrawnRows(px, x));
                for (int x = 100; x < 200; x++)                         // the tone: most of the height
                {
                    int[] rows = DrawnRows(px, x);
                    // ±30000 is about 92 percent of full scale, so the drawn span covers roughly
                    // 85 to 95 of the 100 rows, without gaps and in a single colour.
                    Assert.InRange(rows.Length, 85, 95);
                    Assert.Equal(rows.Length, rows.Last() - rows.First() + 1);
                    Assert.All(rows, y => Assert.Equal(peak, px[y, x]));
                }

                // The right channel is silent throughout, so each of the 40 columns shows only its
                // middle line.
                Assert.Equal(OK, c.BitmapViewSaveToFile(0, 1000, 40, 20, enumWaveformTypes.WAVEFORM_TYPE_RIGHT, path, BMP, 0));
                px = ReadBmp(path);
                Assert.All(Enumerable.Range(0, 40), x => Assert.Single(DrawnRows(px, x)));

                // only the loud half, mixed: half the left channel's height on every column
                Assert.Equal(OK, c.BitmapViewSaveToFile(500, 1000, 30, 100, enumWaveformTypes.WAVEFORM_TYPE_MIXED, path, BMP, 0));
                px = ReadBmp(path);
                // The right channel adds zero to the mix, so the mixed height is about half the
                // left channel's: 40 to 50 rows of 100.
                Assert.All(Enumerable.Range(0, 30), x => Assert.InRange(DrawnRows(px, x).Length, 40, 50));
            }
        }

        [Fact]
        public void BitmapViewSaveToMemory_GivesAHandleThatPicturesAccept()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                AnalyseHalfLoud(c);
                // A zero handle would mean failure; success is also confirmed through LastError.
                IntPtr bitmap = c.BitmapViewSaveToMemory(200, 800, 64, 32, enumWaveformTypes.WAVEFORM_TYPE_MIXED);
                Assert.NotEqual(IntPtr.Zero, bitmap);
                Assert.Equal(OK, c.LastError);
                // The handle is accepted as the control's background picture and as the buddy
                // picture of a new vertical line.
                Assert.Equal(OK, c.SetBackPictureFromHandle(bitmap, enumBitmapModes.BITMAP_MODE_STRETCHED));

                short v = c.GraphicItemVerticalLineAdd("v", "", 10, ItemData.VLine(0));
                Assert.Equal(OK, c.GraphicItemBuddyPictureSetFromHandle(v, bitmap, ItemData.Picture(0)));
                Assert.Equal(OK, c.BitmapViewGraphicItemsMaskSet(
                    enumGraphicItemMaskValues.WSGIMV_VERTICAL_LINES | enumGraphicItemMaskValues.WSGIMV_HORIZONTAL_LINES));
                // 8 is not among the accepted mask values, so it is refused.
                Assert.Equal(enumWanErrorCodes.ERR_WAN_INVALID_PARAMETER, c.BitmapViewGraphicItemsMaskSet((enumGraphicItemMaskValues)8));
            }
        }

        [Fact]
        public void BitmapsOfNoSoundBadRangesOrOtherFormats_Fail()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                string path = TestHost.TempPath("wave.bmp");
                // Before any analysis both outputs report no sound; the memory variant returns
                // IntPtr.Zero and leaves the code in LastError.
                Assert.Equal(enumWanErrorCodes.ERR_WAN_NO_SOUND,
                             c.BitmapViewSaveToFile(0, 100, 10, 10, enumWaveformTypes.WAVEFORM_TYPE_LEFT, path, BMP, 0));
                Assert.Equal(IntPtr.Zero, c.BitmapViewSaveToMemory(0, 100, 10, 10, enumWaveformTypes.WAVEFORM_TYPE_LEFT));
                Assert.Equal(enumWanErrorCodes.ERR_WAN_NO_SOUND, c.LastError);

                AnalyseHalfLoud(c);
                // Format value 1 is refused as unsupported even when a sound is present.
                Assert.Equal(enumWanErrorCodes.ERR_WAN_UNSUPPORTED_FORMAT,
                             c.BitmapViewSaveToFile(0, 100, 10, 10, enumWaveformTypes.WAVEFORM_TYPE_LEFT, path, (enumGraphicFormats)1, 0));
                // The ranges are, in order, empty, reversed, negative at the start, and past the
                // 1000 ms end, and each is invalid.
                foreach (var (begin, end) in new[] { (500, 500), (600, 400), (-1, 100), (900, 1001) })
                    Assert.Equal(enumWanErrorCodes.ERR_WAN_INVALID_PARAMETER,
                                 c.BitmapViewSaveToFile(begin, end, 10, 10, enumWaveformTypes.WAVEFORM_TYPE_LEFT, path, BMP, 0));
                // An empty range also fails in memory, with the reason left in LastError.
                Assert.Equal(IntPtr.Zero, c.BitmapViewSaveToMemory(400, 400, 10, 10, enumWaveformTypes.WAVEFORM_TYPE_LEFT));
                Assert.Equal(enumWanErrorCodes.ERR_WAN_INVALID_PARAMETER, c.LastError);
            }
        }
    }
}
