/*
 * Tests the analyzer control's graphic items directly, without the demo form: vertical lines,
 * horizontal lines and wave ranges, with their positions, names, buddy texts and buddy pictures.
 * ItemData builds the settings structs from a seed, so values set before and after a change can be
 * told apart, and wraps the control's calls that report an id or count through a ref argument,
 * asserting that they succeed. Each test builds its own control in a ControlHost, adds items and
 * compares what the control returns with the structs it was given, also after saving and loading
 * from a file or a stream, and checks the error codes of bad input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using AudioWaveformAnalyzer;
using Xunit;
using Analyzer = AudioWaveformAnalyzer.AudioWaveformAnalyzer;

namespace WaveformTests
{
    /// <summary>Settings and sounds shared by the graphic-item and bitmap tests.</summary>
    internal static class ItemData
    {
        /// <summary>
        /// Only the red of color and nWidth follow seed, for example seed 2 gives red 12 and width
        /// 5; every other field is fixed, so two seeds give unequal structs.
        /// </summary>
        public static WANALYZER_VERTICAL_LINE VLine(int seed) => new WANALYZER_VERTICAL_LINE
        {
            color = Color.FromArgb(10 + seed, 20, 30),
            nDashStyle = enumWaveformLineDashStyles.LINE_DASH_STYLE_DASH_DOT,
            nWidth = (short)(3 + seed),
            nTranspFactor = 40,
            nHighCap = enumLineCaps.LINE_CAP_ARROW_ANCHOR,
            nLowCap = enumLineCaps.LINE_CAP_ROUND,
            nDashCap = enumLineDashCaps.DASH_CAP_TRIANGLE
        };

        /// <summary>
        /// Green, line height and vertical position follow seed: HLine(1) has nVertPosInPerc 31,
        /// read back by GraphicItemVertPositionGet in the first test, and HLine(0) has 30, the
        /// percentage the moving-event test expects.
        /// </summary>
        public static WANALYZER_HORIZONTAL_LINE HLine(int seed) => new WANALYZER_HORIZONTAL_LINE
        {
            color = Color.FromArgb(200, 100 + seed, 0),
            nChannel = enumHorizontalLineChannel.HORZLINE_CHANNEL_RIGHT,
            nDashStyle = enumWaveformLineDashStyles.LINE_DASH_STYLE_DOT,
            nHeightInPix = (short)(2 + seed),
            nTranspFactor = 25,
            nVertPosInPerc = (short)(30 + seed),
            nLeftCap = enumLineCaps.LINE_CAP_SQUARE,
            nRightCap = enumLineCaps.LINE_CAP_DIAMOND_ANCHOR,
            nDashCap = enumLineDashCaps.DASH_CAP_ROUND
        };

        /// <summary>
        /// Only the blue of the back colour follows seed; the centre colour is Color.Empty, so a
        /// round trip must keep an empty colour empty.
        /// </summary>
        public static WANALYZER_WAVE_RANGE Range(int seed) => new WANALYZER_WAVE_RANGE
        {
            colorBack = Color.FromArgb(1, 2, 3 + seed),
            colorWaveLinePeak = Color.FromArgb(250, 240, 230),
            colorWaveLineCenter = Color.Empty
        };

        /// <summary>
        /// The blue of colorTransp and nResizeWidth follow seed, so the picture tests can tell by
        /// seed which settings each item ended with.
        /// </summary>
        public static WANALYZER_BUDDY_PICTURE Picture(int seed) => new WANALYZER_BUDDY_PICTURE
        {
            colorTransp = Color.FromArgb(255, 0, seed),
            nTranspFactor = 60,
            nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_RIGHT_BELOW_BOTTOM,
            nResizeWidth = (short)(32 + seed),
            nResizeHeight = 16,
            bKeepVisible = true
        };

        /// <summary>
        /// The blue of the text colour and nTranspFactor follow seed, for example seed 5 gives
        /// transparency 20.
        /// </summary>
        public static WANALYZER_BUDDY_TEXT Text(int seed) => new WANALYZER_BUDDY_TEXT
        {
            colorText = Color.FromArgb(9, 8, 7 + seed),
            colorTextOutline = Color.FromArgb(100, 110, 120),
            nOutlineWidth = 2,
            nTranspFactor = (short)(15 + seed),
            nAlignment = enumBuddyAlignment.BUDDYTEXT_ALIGN_CENTER_AT_BOTTOM,
            bKeepVisible = true
        };

        /// <summary>Analyses a sound of the given samples (16-bit, 8 kHz) on the control.</summary>
        public static void Analyse(Analyzer c, int channels, short[] samples)
        {
            // The samples are written as a WAV at 8000 Hz, 16 bits and the given channel count,
            // then analysed from that file; the analysis must succeed, and a Pump follows before
            // the test goes on.
            string path = TestHost.WriteWav(TestHost.TempPath("s.wav"), 8000, channels, 16, samples);
            Assert.Equal(enumWanErrorCodes.ERR_WAN_NOERROR, c.AnalyzeSoundFromFile(path));
            TestHost.Pump();
        }

        /// <summary>A second of a loud mono tone.</summary>
        public static void AnalyseTone(Analyzer c) => Analyse(c, 1, TestHost.Tone(8000, 1, 1000, 440, 20000));

        public static short Id(Analyzer c, enumGraphicItemType type, short index)
        {
            // id starts at 0 and is returned only after the call is asserted to succeed, so a
            // caller never gets an id from a failed call.
            short id = 0;
            Assert.Equal(enumWanErrorCodes.ERR_WAN_NOERROR, c.GraphicItemUniqueIdGet(type, index, ref id));
            return id;
        }

        /// <summary>A stream over the bytes, which stand from index 1 of a larger array.</summary>
        public static MemoryStream Stream(byte[] bytes)
        {
            // The bytes are copied to index 1 of a buffer one longer, so the stream's data does
            // not start at the start of its buffer: bytes {A, B} become {0, A, B}, read as a
            // 2-byte stream from index 1.
            var padded = new byte[bytes.Length + 1];
            bytes.CopyTo(padded, 1);
            // The stream is read-only, and publiclyVisible is true so a reader could get at the
            // underlying buffer; such a reader must honour the offset of 1.
            return new MemoryStream(padded, 1, bytes.Length, false, true);
        }

        public static short Count(Analyzer c, enumGraphicItemType type)
        {
            // n starts at -1 so a call that never writes it cannot pass for an empty type.
            short n = -1;
            Assert.Equal(enumWanErrorCodes.ERR_WAN_NOERROR, c.GraphicItemsTypeCountGet(type, ref n));
            return n;
        }
    }

    /// <summary>
    /// Each test builds its own ControlHost around a control and disposes it at the end of a using
    /// block.
    /// </summary>
    public class GraphicItemTests
    {
        /// <summary>
        /// Short names for the three item types and the success code, used throughout the tests.
        /// </summary>
        const enumGraphicItemType V = enumGraphicItemType.GRAPHIC_ITEM_VERTICAL_LINE;
        const enumGraphicItemType H = enumGraphicItemType.GRAPHIC_ITEM_HORIZONTAL_LINE;
        const enumGraphicItemType R = enumGraphicItemType.GRAPHIC_ITEM_WAVE_RANGE;
        const enumWanErrorCodes OK = enumWanErrorCodes.ERR_WAN_NOERROR;

        [Fact]
        public void AddedItemsReturnTheirSettings_AndTakeNewOnes()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                // Each add returns the new item's id; the ids must be positive and distinct across
                // the three types.
                short v = c.GraphicItemVerticalLineAdd("v", "", 100, ItemData.VLine(0));
                short h = c.GraphicItemHorizontalLineAdd("h", "", 100, 300, ItemData.HLine(0));
                short r = c.GraphicItemWaveRangeAdd("r", "", 200, 400, ItemData.Range(0));
                Assert.True(v > 0 && h > 0 && r > 0);
                Assert.Equal(3, new HashSet<short> { v, h, r }.Count);

                // Pass 0 checks the settings given at add time; pass 1 first replaces them with
                // seed 1 and then checks the new ones, each compared as a whole struct.
                for (int seed = 0; seed <= 1; seed++)
                {
                    if (seed == 1)
                    {
                        Assert.Equal(OK, c.GraphicItemVerticalLineParamsSet(v, ItemData.VLine(1)));
                        Assert.Equal(OK, c.GraphicItemHorizontalLineParamsSet(h, ItemData.HLine(1)));
                        Assert.Equal(OK, c.GraphicItemWaveRangeParamsSet(r, ItemData.Range(1)));
                    }
                    var vs = new WANALYZER_VERTICAL_LINE();
                    var hs = new WANALYZER_HORIZONTAL_LINE();
                    var rs = new WANALYZER_WAVE_RANGE();
                    Assert.Equal(OK, c.GraphicItemVerticalLineParamsGet(v, ref vs));
                    Assert.Equal(OK, c.GraphicItemHorizontalLineParamsGet(h, ref hs));
                    Assert.Equal(OK, c.GraphicItemWaveRangeParamsGet(r, ref rs));
                    Assert.Equal(ItemData.VLine(seed), vs);
                    Assert.Equal(ItemData.HLine(seed), hs);
                    Assert.Equal(ItemData.Range(seed), rs);
                }
                // the horizontal line's settings carry its vertical position
                int vert = 0;
                // The separate position getter reports the 31 percent that HLine(1) carried.
                Assert.Equal(OK, c.GraphicItemVertPositionGet(h, ref vert));
                Assert.Equal(31, vert);
            }
        }

        [Fact]
        public void ItemsKeepPositionsNamesTypesAndOrder()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                short v1 = c.GraphicItemVerticalLineAdd("first", "", 10, ItemData.VLine(0));
                short h = c.GraphicItemHorizontalLineAdd("h", "", 0, 50, ItemData.HLine(0));
                short v2 = c.GraphicItemVerticalLineAdd("second", "", 20, ItemData.VLine(0));
                short r = c.GraphicItemWaveRangeAdd("r", "", 5, 6, ItemData.Range(0));

                int b = 0, e = 0, p = 0;
                // The end argument 0 is not kept for a vertical line: the getter returns 700 for
                // both.
                Assert.Equal(OK, c.GraphicItemHorzPositionSet(v1, 700, 0));
                Assert.Equal(OK, c.GraphicItemHorzPositionGet(v1, ref b, ref e));
                Assert.Equal((700, 700), (b, e));                 // a vertical line's end is its begin
                Assert.Equal(OK, c.GraphicItemHorzPositionSet(r, 100, 900));
                Assert.Equal(OK, c.GraphicItemHorzPositionGet(r, ref b, ref e));
                Assert.Equal((100, 900), (b, e));
                Assert.Equal(OK, c.GraphicItemVertPositionSet(h, 100));
                Assert.Equal(OK, c.GraphicItemVertPositionGet(h, ref p));
                Assert.Equal(100, p);

                // Accented letters, the euro sign, CJK characters and a character outside the
                // Basic Multilingual Plane, a surrogate pair in .NET strings, must round-trip
                // unchanged.
                Assert.Equal(OK, c.GraphicItemNameSet(v2, "Schnitt ä€ 日本"));
                Assert.Equal(OK, c.GraphicItemDescriptionSet(v2, "Ünïcödé — 𝄞 clef"));
                Assert.Equal("Schnitt ä€ 日本", c.GraphicItemNameGet(v2));
                Assert.Equal("Ünïcödé — 𝄞 clef", c.GraphicItemDescriptionGet(v2));
                Assert.Equal("first", c.GraphicItemNameGet(v1));
                // An empty description comes back as an empty string.
                Assert.Equal("", c.GraphicItemDescriptionGet(v1));

                // type starts as V, so reading back R shows the getter wrote it.
                var type = V;
                Assert.Equal(OK, c.GraphicItemTypeGet(r, ref type));
                Assert.Equal(R, type);
                Assert.Equal(2, ItemData.Count(c, V));
                // Indices count vertical lines only, in the order they were added; h, added
                // between them, takes none.
                Assert.Equal(new[] { v1, v2 }, new[] { ItemData.Id(c, V, 0), ItemData.Id(c, V, 1) });

                // Hiding one item, hiding all horizontal lines and enabling mouse moves for a mask
                // of two types are only checked for success here.
                Assert.Equal(OK, c.GraphicItemShow(v1, false));
                Assert.Equal(OK, c.GraphicItemsTypeShow(H, false));
                Assert.Equal(OK, c.GraphicItemsMouseMoveEnable(
                    enumGraphicItemMaskValues.WSGIMV_VERTICAL_LINES | enumGraphicItemMaskValues.WSGIMV_WAVEFORM_RANGE, true));

                Assert.Equal(OK, c.GraphicItemRemove(v1));
                // Removing v1 moves v2 down to index 0.
                Assert.Equal(v2, ItemData.Id(c, V, 0));
                Assert.Equal(OK, c.GraphicItemsTypeRemove(V));
                Assert.Equal(0, ItemData.Count(c, V));
                Assert.Equal(1, ItemData.Count(c, H));
                Assert.Equal(1, ItemData.Count(c, R));
                // After every vertical line is removed a new one is added; its id must not clash
                // with the items that remain.
                short v3 = c.GraphicItemVerticalLineAdd("third", "", 0, ItemData.VLine(0));
                Assert.DoesNotContain(v3, new[] { h, r });
            }
        }

        [Fact]
        public void MovingLinesByCode_RaisesMovingEvents()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                short v = c.GraphicItemVerticalLineAdd("v", "", 10, ItemData.VLine(0));
                short h = c.GraphicItemHorizontalLineAdd("h", "", 0, 50, ItemData.HLine(0));
                var lines = new List<(short, bool, int)>();
                var horz = new List<(short, bool, int, int, int)>();
                // Each handler records the event's fields as a tuple, compared once the events
                // have arrived.
                c.WaveAnalyzerLineMoving += (s, e) => lines.Add((e.nUniqueID, e.bMovedByCode, e.nPosInMs));
                c.WaveAnalyzerHorzLineMoving += (s, e) =>
                    horz.Add((e.nUniqueID, e.bMovedByCode, e.nStartPosInMs, e.nEndPosInMs, e.nVertPosInPerc));

                Assert.Equal(OK, c.GraphicItemHorzPositionSet(v, 250, 250));
                Assert.Equal(OK, c.GraphicItemHorzPositionSet(h, 20, 80));
                // The events are waited for rather than expected on return, one for each moved
                // line.
                Assert.True(TestHost.WaitFor(() => lines.Count == 1 && horz.Count == 1));
                Assert.Equal(OK, c.GraphicItemVertPositionSet(h, 75));
                Assert.True(TestHost.WaitFor(() => horz.Count == 2));

                Assert.Equal((v, true, 250), lines[0]);
                // The horizontal line's event carries start, end and its vertical percentage,
                // still 30 from HLine(0) after a horizontal move.
                Assert.Equal((h, true, 20, 80, 30), horz[0]);
                // Moving it vertically to 75 raises a second event with the same start and end.
                Assert.Equal((h, true, 20, 80, 75), horz[1]);
            }
        }

        [Fact]
        public void SavedAndLoadedItems_ComeBackWhole()
        {
            string pic = TestHost.TempPath("pic.bin");
            // A small byte file used as the range's buddy picture; after loading, its handle must
            // come back nonzero.
            File.WriteAllBytes(pic, new byte[] { 0x42, 0x4D, 0, 1, 2, 255 });
            string file = TestHost.TempPath("items.txt");
            // The buddy-text font is italic, so the style as well as the family name can be
            // checked after the round trip.
            var font = new Font(FontFamily.GenericSansSerif, 15f, FontStyle.Italic);
            short v, h, r;
            using (var src = new ControlHost())
            {
                var c = src.Control;
                // An item is added and removed before the saved ones, so the saved ids follow a
                // removed one and loading must keep them as saved.
                Assert.Equal(OK, c.GraphicItemRemove(c.GraphicItemVerticalLineAdd("gone", "", 1, ItemData.VLine(0))));
                // A description with a newline, an empty name and non-ASCII text check that text
                // survives the file format.
                v = c.GraphicItemVerticalLineAdd("Marke ä", "zwei\nZeilen", 10, ItemData.VLine(2));
                h = c.GraphicItemHorizontalLineAdd("", "h", 0, 50, ItemData.HLine(3));
                r = c.GraphicItemWaveRangeAdd("r", "€", 5, 6, ItemData.Range(4));
                Assert.Equal(OK, c.GraphicItemBuddyTextSet(h, "Text ü", ItemData.Text(5), ref font));
                Assert.Equal(OK, c.GraphicItemBuddyPictureSetFromFile(r, pic, ItemData.Picture(6)));
                Assert.Equal(OK, c.GraphicItemsSave(file));
            }
            using (var dst = new ControlHost())
            {
                var c = dst.Control;
                // The second control starts with a wave range of its own; the count of one per
                // type after loading shows that loading replaces the existing items instead of
                // adding to them.
                c.GraphicItemWaveRangeAdd("replaced", "", 0, 1, ItemData.Range(0));
                Assert.Equal(OK, c.GraphicItemsLoad(file));
                AssertRestored(c);
                Assert.Equal(OK, c.GraphicItemsTypeRemove(V));
                // After the vertical lines are removed, the same bytes are loaded from a stream
                // starting at index 1 of its buffer, and must again restore all three items with
                // their ids.
                Assert.Equal(OK, c.GraphicItemsLoadFromMemory(ItemData.Stream(File.ReadAllBytes(file))));
                AssertRestored(c);
            }

            // AssertRestored uses v, h, r and font from the enclosing test.
            void AssertRestored(Analyzer c)
            {
                Assert.Equal((1, 1, 1), (ItemData.Count(c, V), ItemData.Count(c, H), ItemData.Count(c, R)));
                Assert.Equal((v, h, r), (ItemData.Id(c, V, 0), ItemData.Id(c, H, 0), ItemData.Id(c, R, 0)));
                Assert.Equal(("Marke ä", "zwei\nZeilen", "€"), (c.GraphicItemNameGet(v), c.GraphicItemDescriptionGet(v), c.GraphicItemDescriptionGet(r)));
                var vs = new WANALYZER_VERTICAL_LINE();
                var hs = new WANALYZER_HORIZONTAL_LINE();
                var rs = new WANALYZER_WAVE_RANGE();
                var ts = new WANALYZER_BUDDY_TEXT();
                var ps = new WANALYZER_BUDDY_PICTURE();
                c.GraphicItemVerticalLineParamsGet(v, ref vs);
                c.GraphicItemHorizontalLineParamsGet(h, ref hs);
                c.GraphicItemWaveRangeParamsGet(r, ref rs);
                c.GraphicItemBuddyTextParamsGet(h, ref ts);
                c.GraphicItemBuddyPictureParamsGet(r, ref ps);
                Assert.Equal((ItemData.VLine(2), ItemData.HLine(3), ItemData.Range(4)), (vs, hs, rs));
                Assert.Equal((ItemData.Text(5), ItemData.Picture(6)), (ts, ps));
                int b = 0, e = 0;
                c.GraphicItemHorzPositionGet(r, ref b, ref e);
                Assert.Equal((5, 6), (b, e));
                string text = "";
                Font f = null;
                Assert.Equal(OK, c.GraphicItemBuddyTextGet(h, ref text, ref f));
                // The font comes back as a Font object; its family name and italic style are
                // compared, not the object.
                Assert.Equal(("Text ü", font.Name, true), (text, f.Name, f.Italic));
                IntPtr hPic = IntPtr.Zero;
                Assert.Equal(OK, c.GraphicItemBuddyPictureGet(r, ref hPic));
                // A nonzero handle shows the picture was saved and rebuilt on loading.
                Assert.NotEqual(IntPtr.Zero, hPic);
            }
        }

        [Fact]
        public void DamagedItemsInput_GivesItsErrorAndKeepsTheItems()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                short v = c.GraphicItemVerticalLineAdd("kept", "", 10, ItemData.VLine(0));
                string file = TestHost.TempPath("items.txt");
                // A file saved by the control is the starting point; each variant below damages it
                // in one way.
                Assert.Equal(OK, c.GraphicItemsSave(file));
                string good = File.ReadAllText(file);

                // Besides the commented cases, an empty input must be refused too.
                var damaged = new[]
                {
                    good.Replace("WAN-GRAPHIC-ITEMS", "SOMETHING-ELSE"),   // not an items file
                    good.Substring(0, good.Length - 5),                    // cut short
                    good.Replace("name ", "name zz"),                      // bad text
                    good + good.Substring(good.IndexOf("item")),          // the same id twice
                    "",
                };
                // Every variant must give ERR_WAN_UNSUPPORTED_FORMAT both from the file and from
                // its UTF-8 bytes in a stream at offset 1.
                foreach (string text in damaged)
                {
                    File.WriteAllText(file, text);
                    Assert.Equal(enumWanErrorCodes.ERR_WAN_UNSUPPORTED_FORMAT, c.GraphicItemsLoad(file));
                    Assert.Equal(enumWanErrorCodes.ERR_WAN_UNSUPPORTED_FORMAT,
                                 c.GraphicItemsLoadFromMemory(ItemData.Stream(System.Text.Encoding.UTF8.GetBytes(text))));
                }
                // A file that does not exist gives ERR_WAN_FILE_NOT_FOUND instead.
                Assert.Equal(enumWanErrorCodes.ERR_WAN_FILE_NOT_FOUND, c.GraphicItemsLoad(file + ".missing"));
                // After all those failures the item from the start is still there with its name,
                // so a failed load leaves the current items in place.
                Assert.Equal(v, ItemData.Id(c, V, 0));
                Assert.Equal("kept", c.GraphicItemNameGet(v));
            }
        }

        [Fact]
        public void BuddyPictures_FromFileMemoryAndHandle()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                short v = c.GraphicItemVerticalLineAdd("v", "", 10, ItemData.VLine(0));
                short h = c.GraphicItemHorizontalLineAdd("h", "", 0, 50, ItemData.HLine(0));
                short r = c.GraphicItemWaveRangeAdd("r", "", 5, 6, ItemData.Range(0));
                string pic = TestHost.TempPath("bild-ä.bmp");
                // The picture's file name holds a non-ASCII letter.
                File.WriteAllBytes(pic, new byte[] { 0x42, 0x4D, 7, 7 });

                Assert.Equal(OK, c.GraphicItemBuddyPictureSetFromFile(v, pic, ItemData.Picture(1)));
                // File, memory and handle sources are all taken; the memory source here is three
                // bytes.
                Assert.Equal(OK, c.GraphicItemBuddyPictureSetFromMemory(h, new MemoryStream(new byte[] { 1, 2, 3 }), ItemData.Picture(2)));
                IntPtr hPic = IntPtr.Zero;
                Assert.Equal(OK, c.GraphicItemBuddyPictureGet(v, ref hPic));
                Assert.NotEqual(IntPtr.Zero, hPic);
                // The handle read from v's picture is given to r.
                Assert.Equal(OK, c.GraphicItemBuddyPictureSetFromHandle(r, hPic, ItemData.Picture(3)));
                // ParamsSet replaces the settings h got with its picture, so h is expected with
                // seed 4 while v and r keep seeds 1 and 3.
                Assert.Equal(OK, c.GraphicItemBuddyPictureParamsSet(h, ItemData.Picture(4)));

                var ps = new WANALYZER_BUDDY_PICTURE();
                foreach (var (id, seed) in new[] { (v, 1), (h, 4), (r, 3) })
                {
                    Assert.Equal(OK, c.GraphicItemBuddyPictureParamsGet(id, ref ps));
                    Assert.Equal(ItemData.Picture(seed), ps);
                }

                // no picture yet, a missing file, an unknown handle
                short none = c.GraphicItemVerticalLineAdd("none", "", 10, ItemData.VLine(0));
                // For an item without a picture, both getters report ERR_WAN_INVALID_GRAPHIC_ITEM.
                Assert.Equal(enumWanErrorCodes.ERR_WAN_INVALID_GRAPHIC_ITEM, c.GraphicItemBuddyPictureGet(none, ref hPic));
                Assert.Equal(enumWanErrorCodes.ERR_WAN_INVALID_GRAPHIC_ITEM, c.GraphicItemBuddyPictureParamsGet(none, ref ps));
                Assert.Equal(enumWanErrorCodes.ERR_WAN_FILE_NOT_FOUND,
                             c.GraphicItemBuddyPictureSetFromFile(none, pic + ".missing", ItemData.Picture(0)));
                // A handle the control never handed out is refused with ERR_WAN_INVALID_PARAMETER.
                Assert.Equal(enumWanErrorCodes.ERR_WAN_INVALID_PARAMETER,
                             c.GraphicItemBuddyPictureSetFromHandle(none, (IntPtr)123456, ItemData.Picture(0)));
            }
        }

        [Fact]
        public void BuddyTexts_KeepTextFontAndParams()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                short v = c.GraphicItemVerticalLineAdd("v", "", 10, ItemData.VLine(0));
                string text = "";
                Font f = null;
                // no text yet: the buddy-text dialog opens in "add" mode on this error
                Assert.Equal(enumWanErrorCodes.ERR_WAN_INVALID_GRAPHIC_ITEM, c.GraphicItemBuddyTextGet(v, ref text, ref f));
                var ts = new WANALYZER_BUDDY_TEXT();
                Assert.Equal(enumWanErrorCodes.ERR_WAN_INVALID_GRAPHIC_ITEM, c.GraphicItemBuddyTextParamsGet(v, ref ts));

                // Bold and Underline are set and Italic is not, so each style flag can be checked
                // on the returned font.
                var font = new Font(FontFamily.GenericSerif, 18f, FontStyle.Bold | FontStyle.Underline);
                Assert.Equal(OK, c.GraphicItemBuddyTextSet(v, "Refrain — ß", ItemData.Text(1), ref font));
                Assert.Equal(OK, c.GraphicItemBuddyTextGet(v, ref text, ref f));
                Assert.Equal(("Refrain — ß", font.Name, true, true, false), (text, f.Name, f.Bold, f.Underline, f.Italic));
                // The size is only checked to within a point of 18.
                Assert.InRange(f.SizeInPoints, 17f, 19f);

                Assert.Equal(OK, c.GraphicItemBuddyTextParamsGet(v, ref ts));
                Assert.Equal(ItemData.Text(1), ts);
                // ParamsSet changes only the settings; the following get sees seed 2.
                Assert.Equal(OK, c.GraphicItemBuddyTextParamsSet(v, ItemData.Text(2)));
                Assert.Equal(OK, c.GraphicItemBuddyTextParamsGet(v, ref ts));
                Assert.Equal(ItemData.Text(2), ts);
            }
        }

        [Fact]
        public void BadPositions_FailWithInvalidParameter()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                const enumWanErrorCodes BAD = enumWanErrorCodes.ERR_WAN_INVALID_PARAMETER;
                // without a sound any position from 0 on is taken
                Assert.NotEqual(0, c.GraphicItemVerticalLineAdd("far", "", 5000, ItemData.VLine(0)));
                // A failed add returns id 0 and leaves the reason in LastError.
                Assert.Equal(0, c.GraphicItemVerticalLineAdd("", "", -1, ItemData.VLine(0)));
                Assert.Equal(BAD, c.LastError);
                // A horizontal line ending before its start, 300 to 200, is refused.
                Assert.Equal(0, c.GraphicItemHorizontalLineAdd("", "", 300, 200, ItemData.HLine(0)));
                Assert.Equal(BAD, c.LastError);
                var hl = ItemData.HLine(0);
                // 101 percent is one past 100, which position setting accepts in the other tests.
                hl.nVertPosInPerc = 101;
                Assert.Equal(0, c.GraphicItemHorizontalLineAdd("", "", 0, 200, hl));
                Assert.Equal(BAD, c.LastError);

                ItemData.AnalyseTone(c);                              // 1000 ms
                // Once a sound is loaded, positions are bounded by its length: an end of 1001 ms
                // is refused while 1000 ms, the full length, is taken.
                Assert.Equal(0, c.GraphicItemWaveRangeAdd("", "", 500, 1001, ItemData.Range(0)));
                Assert.Equal(BAD, c.LastError);
                short r = c.GraphicItemWaveRangeAdd("", "", 500, 1000, ItemData.Range(0));
                short h = c.GraphicItemHorizontalLineAdd("", "", 0, 10, ItemData.HLine(0));
                Assert.NotEqual(0, r);
                // An end before the begin, a negative begin, a negative percentage and settings
                // carrying 101 percent are each refused.
                Assert.Equal(BAD, c.GraphicItemHorzPositionSet(r, 600, 599));
                Assert.Equal(BAD, c.GraphicItemHorzPositionSet(r, -5, 10));
                Assert.Equal(BAD, c.GraphicItemVertPositionSet(h, -1));
                Assert.Equal(BAD, c.GraphicItemHorizontalLineParamsSet(h, hl));
                int b = 0, e = 0;
                c.GraphicItemHorzPositionGet(r, ref b, ref e);
                // The refused calls left the range at 500 to 1000.
                Assert.Equal((500, 1000), (b, e));
                // There is one wave range, at index 0, so index 1 is out of range.
                Assert.Equal(BAD, c.GraphicItemUniqueIdGet(R, 1, ref r));
            }
        }

        [Fact]
        public void WrongOrUnknownItems_FailWithInvalidGraphicItem()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                const enumWanErrorCodes BAD = enumWanErrorCodes.ERR_WAN_INVALID_GRAPHIC_ITEM;
                short v = c.GraphicItemVerticalLineAdd("v", "", 10, ItemData.VLine(0));
                short r = c.GraphicItemWaveRangeAdd("r", "", 5, 6, ItemData.Range(0));
                // vs is filled with seed 7 first, so any write by the failing call would show.
                var vs = ItemData.VLine(7);
                var hs = new WANALYZER_HORIZONTAL_LINE();
                var rs = new WANALYZER_WAVE_RANGE();
                int p = 0;
                // Reading or setting one type's settings or position on an item of another type
                // fails.
                Assert.Equal(BAD, c.GraphicItemVerticalLineParamsGet(r, ref vs));
                Assert.Equal(ItemData.VLine(7), vs);                   // left untouched on failure
                Assert.Equal(BAD, c.GraphicItemHorizontalLineParamsGet(v, ref hs));
                Assert.Equal(BAD, c.GraphicItemWaveRangeParamsSet(v, rs));
                Assert.Equal(BAD, c.GraphicItemVertPositionSet(v, 50));
                Assert.Equal(BAD, c.GraphicItemVertPositionGet(r, ref p));

                // Once removed, the id is unknown: removing it again, naming it and showing it all
                // fail.
                short gone = v;
                Assert.Equal(OK, c.GraphicItemRemove(gone));
                Assert.Equal(BAD, c.GraphicItemRemove(gone));
                Assert.Equal(BAD, c.GraphicItemNameSet(gone, "x"));
                // NameGet returns the text itself, so it signals failure with an empty string and
                // the error in LastError.
                Assert.Equal("", c.GraphicItemNameGet(gone));
                Assert.Equal(BAD, c.LastError);
                Assert.Equal(BAD, c.GraphicItemShow(gone, true));
            }
        }

        [Fact]
        public void NamesLongerThanTheControlsBuffer_FailWithBufferTooSmall()
        {
            using (var host = new ControlHost())
            {
                var c = host.Control;
                // A 1500-character name is more than the name getter's buffer holds, so it returns
                // an empty string with ERR_WAN_BUFFER_TOO_SMALL, while the description, at the
                // limit, comes back whole.
                string longName = new string('n', 1500);
                short v = c.GraphicItemVerticalLineAdd(longName, new string('d', 1024), 10, ItemData.VLine(0));
                Assert.Equal("", c.GraphicItemNameGet(v));
                Assert.Equal(enumWanErrorCodes.ERR_WAN_BUFFER_TOO_SMALL, c.LastError);
                Assert.Equal(new string('d', 1024), c.GraphicItemDescriptionGet(v));   // exactly the capacity
            }
        }
    }
}
