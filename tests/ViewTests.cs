/*
 * Exercises the view calls of an analysed sound, 300 ms long judging by the expected ranges, and
 * checks each result three ways: the returned code, the matching getter, and the notification the
 * engine sends. Every test gets its host from Sounds.Analysed, which also gives the Recorder that
 * collects the range, width and selection notifications, and the path of the sound file. Because
 * notifications arrive as window messages, each check first pumps messages through
 * TestHost.WaitFor before reading the recorder. Invalid arguments are expected to return
 * ERR_WAN_INVALID_PARAMETER and leave the earlier state unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AudioWaveformAnalyzer;
using Xunit;
using Analyzer = AudioWaveformAnalyzer.AudioWaveformAnalyzer;
using Codes = AudioWaveformAnalyzer.enumWanErrorCodes;
using Rect = AudioWaveformAnalyzer.enumWaveAnalyzerRectangles;

namespace WaveformTests
{
    /// <summary>Display range, zoom, scroll, selection, playback position and the view settings.</summary>
    public class ViewTests
    {
        const Codes OK = Codes.ERR_WAN_NOERROR, Bad = Codes.ERR_WAN_INVALID_PARAMETER;

        /// <summary>
        /// Checks that a range notification arrived and that GetDisplayRange agrees with it. The
        /// recorder is then cleared, and the next call's wait on Range depends on that.
        /// </summary>
        static void AssertRange(Analyzer c, Recorder rec, int begin, int end)
        {
            Assert.True(TestHost.WaitFor(() => rec.Range != null), "range event");
            Assert.Equal(begin, rec.Range.nBeginPosInMs);
            Assert.Equal(end, rec.Range.nEndPosInMs);
            int b = -1, e = -1;
            Assert.Equal(OK, c.GetDisplayRange(ref b, ref e));
            Assert.Equal(new[] { begin, end }, new[] { b, e });
            rec.Clear();
        }

        [Fact]
        public void DisplayRange_SetGetAndWidthEvents()
        {
            using (var h = Sounds.Analysed(out Recorder rec, out string path))
            {
                Analyzer c = h.Control;
                // The analysis shows the whole sound.
                Assert.Equal(300, rec.Width.nWidthInMs);
                // By default the pixel width reported for the display is the control's own width.
                Assert.Equal(c.Width, rec.Width.nWidthInPixels);
                AssertRange(c, rec, 0, 300);

                // Showing 50 to 150 of the 300 ms sound gives a span of 100 ms, which raises a new
                // width notification as well as a range notification.
                Assert.Equal(OK, c.SetDisplayRange(50, 150));
                Assert.True(TestHost.WaitFor(() => rec.Width != null));
                Assert.Equal(100, rec.Width.nWidthInMs);
                AssertRange(c, rec, 50, 150);
                int ms = 0, px = 0;
                Assert.Equal(OK, c.GetDisplayWidth(ref ms, ref px));
                Assert.Equal(new[] { 100, c.Width }, new[] { ms, px });

                // These are refused: a reversed range, a negative begin, an end past the 300 ms
                // length and an empty range (begin equals end). The range read back afterwards
                // must still be the last valid one, 50 to 150.
                foreach (var r in new[] { new[] { 150, 50 }, new[] { -1, 100 }, new[] { 0, 301 }, new[] { 100, 100 } })
                    Assert.Equal(Bad, c.SetDisplayRange(r[0], r[1]));
                int b = 0, e = 0;
                c.GetDisplayRange(ref b, ref e);
                Assert.Equal(new[] { 50, 150 }, new[] { b, e });

                // Resizing the control gives the engine the new width, which it reports.
                h.Form.Width += 100;
                // The wait keeps going until the reported pixel width matches the resized control.
                // The span in ms does not change.
                Assert.True(TestHost.WaitFor(() => rec.Width != null && rec.Width.nWidthInPixels == c.Width));
                Assert.Equal(100, rec.Width.nWidthInMs);
            }
        }

        [Fact]
        public void ScrollAndZoom_StayInsideTheSound()
        {
            using (var h = Sounds.Analysed(out Recorder rec, out string path))
            {
                Analyzer c = h.Control;
                int w = c.Width;
                rec.Clear();
                // ZoomIn halves the span about its centre. From 0 to 300, with the centre at 150,
                // the span becomes 150 ms, giving 75 to 225.
                Assert.Equal(OK, c.ZoomIn());
                AssertRange(c, rec, 75, 225);                  // half the span about the centre
                Assert.Equal(OK, c.ZoomIn());
                Assert.True(TestHost.WaitFor(() => rec.Width != null));
                Assert.Equal(75, rec.Width.nWidthInMs);
                // A second ZoomIn gives a 75 ms span about 150, so 112.5 to 187.5. The engine
                // rounds that to 113 and 188.
                AssertRange(c, rec, 113, 188);

                // Scrolling by w pixels moves the view by one whole span of 75 ms, so 113 to 188
                // becomes 188 to 263.
                Assert.Equal(OK, c.ScrollDisplay(w));   // one window width = the span
                AssertRange(c, rec, 188, 263);
                Assert.Equal(OK, c.ScrollDisplay(w));
                // 263 + 75 would end at 338, past the sound, so the window stops flush with the
                // end at 225 to 300.
                AssertRange(c, rec, 225, 300);                 // stopped at the end
                Assert.Equal(OK, c.ScrollDisplay(-10 * w));
                AssertRange(c, rec, 0, 75);                    // stopped at the start
                // A fifth of the width scrolls by that share of the span. For example, with w =
                // 600, 120 px × 75 / 600 = 15 ms, giving 15 to 90. The long cast keeps the product
                // from overflowing.
                Assert.Equal(OK, c.ScrollDisplay(w / 5));
                int step = (int)((long)(w / 5) * 75 / w);
                AssertRange(c, rec, step, step + 75);

                Assert.Equal(OK, c.ZoomToFullSound());
                AssertRange(c, rec, 0, 300);
                Assert.Equal(OK, c.ZoomOut());
                AssertRange(c, rec, 0, 300);                   // never past the sound
                Assert.Equal(OK, c.SetDisplayRange(0, 75));
                AssertRange(c, rec, 0, 75);
                // Doubling 0 to 75 about its centre of 37.5 gives −37.5 to 112.5. The view is
                // moved back inside the sound, giving 0 to 150.
                Assert.Equal(OK, c.ZoomOut());
                AssertRange(c, rec, 0, 150);                   // doubled, moved back inside
                // Twelve halvings of 150 ms would reach about 0.04 ms, so the span is expected to
                // stop at its 1 ms floor.
                for (int i = 0; i < 12; i++)
                    Assert.Equal(OK, c.ZoomIn());
                int ms = 0, px = 0;
                c.GetDisplayWidth(ref ms, ref px);
                Assert.Equal(1, ms);                           // not below 1 ms

                // Once the sound is freed, every view call reports ERR_WAN_NO_SOUND rather than an
                // invalid parameter.
                Assert.Equal(OK, c.FreeMemory());
                Assert.Equal(Codes.ERR_WAN_NO_SOUND, c.ZoomIn());
                Assert.Equal(Codes.ERR_WAN_NO_SOUND, c.ScrollDisplay(10));
                Assert.Equal(Codes.ERR_WAN_NO_SOUND, c.ZoomToFullSound());
            }
        }

        [Fact]
        public void Selection_SetGetAndZoomToSelection()
        {
            using (var h = Sounds.Analysed(out Recorder rec, out string path))
            {
                Analyzer c = h.Control;
                Assert.Equal(Bad, c.ZoomToSelection(false));   // none yet
                rec.Clear();
                Assert.Equal(OK, c.SetSelection(true, 30, 90));
                Assert.True(TestHost.WaitFor(() => rec.Selection != null));
                Assert.True(rec.Selection.bSelectionAvailable);
                Assert.Equal(new[] { 30, 90 }, new[] { rec.Selection.nBeginPosInMs, rec.Selection.nEndPosInMs });
                bool avail = false;
                int b = 0, e = 0;
                Assert.Equal(OK, c.GetSelection(ref avail, ref b, ref e));
                Assert.True(avail);
                Assert.Equal(new[] { 30, 90 }, new[] { b, e });

                // Zooming to the selection with false keeps the selection, as the following
                // GetSelection shows.
                Assert.Equal(OK, c.ZoomToSelection(false));
                AssertRange(c, rec, 30, 90);
                c.GetSelection(ref avail, ref b, ref e);
                Assert.True(avail);
                Assert.Equal(OK, c.ZoomToFullSound());
                Assert.Equal(OK, c.ZoomToSelection(true));   // and the selection goes
                Assert.True(TestHost.WaitFor(() => rec.Selection != null));
                Assert.False(rec.Selection.bSelectionAvailable);
                AssertRange(c, rec, 30, 90);
                c.GetSelection(ref avail, ref b, ref e);
                Assert.False(avail);

                // Selections that are reversed or that end past the sound are refused, just as
                // display ranges are.
                Assert.Equal(Bad, c.SetSelection(true, 90, 30));
                Assert.Equal(Bad, c.SetSelection(true, 0, 301));
                // Turning off mouse selection does not block selections made in code. The full
                // span 0 to 300 is accepted, so the sound's length is a valid end.
                Assert.Equal(OK, c.MouseSelectionEnable(false));
                Assert.Equal(OK, c.SetSelection(true, 0, 300));
                Assert.Equal(OK, c.SetSelection(false, 0, 0));
                Assert.True(TestHost.WaitFor(() => rec.Selection != null && !rec.Selection.bSelectionAvailable));
            }
        }

        /// <summary>
        /// Each step moves the playback position, logs the notifications it raises in order, and
        /// compares the log with the expected list. The vertical line at 110 is hidden, so passing
        /// it must raise nothing.
        /// </summary>
        [Fact]
        public void PlaybackPosition_ReachesAndLeavesShownItems()
        {
            using (var h = Sounds.Analysed(out Recorder rec, out string path))
            {
                Analyzer c = h.Control;
                var log = new List<string>();
                c.WaveAnalyzerLineReached += (s, e) => log.Add("line " + e.nUniqueID + " " + e.nPosInMs);
                c.WaveAnalyzerHorzLineReached += (s, e) => log.Add("hline+ " + e.nUniqueID + " " + e.nStartPosInMs + "-" + e.nEndPosInMs);
                c.WaveAnalyzerHorzLineLeaved += (s, e) => log.Add("hline- " + e.nUniqueID);
                c.WaveAnalyzerWaveRangeReached += (s, e) => log.Add("range+ " + e.nUniqueID + " " + e.nStartPosInMs + "-" + e.nEndPosInMs);
                c.WaveAnalyzerWaveRangeLeaved += (s, e) => log.Add("range- " + e.nUniqueID);
                short l100 = c.GraphicItemVerticalLineAdd("a", "", 100, new WANALYZER_VERTICAL_LINE());
                short hidden = c.GraphicItemVerticalLineAdd("b", "", 110, new WANALYZER_VERTICAL_LINE());
                short l200 = c.GraphicItemVerticalLineAdd("c", "", 200, new WANALYZER_VERTICAL_LINE());
                short hl = c.GraphicItemHorizontalLineAdd("h", "", 50, 150, new WANALYZER_HORIZONTAL_LINE());
                short wr = c.GraphicItemWaveRangeAdd("r", "", 120, 250, new WANALYZER_WAVE_RANGE());
                Assert.Equal(OK, c.GraphicItemShow(hidden, false));

                void Step(int pos, params string[] expected)
                {
                    log.Clear();
                    Assert.Equal(OK, c.PlaybackPositionSet(pos));
                    // The wait stops once enough entries arrive or after 2 s. The extra Pump then
                    // lets any surplus notification into the log, so the list comparison can catch
                    // it.
                    TestHost.WaitFor(() => log.Count >= expected.Length, 2000);
                    TestHost.Pump();
                    Assert.Equal(expected, log);
                    int p = -1;
                    Assert.Equal(OK, c.PlaybackPositionGet(ref p));
                    Assert.Equal(pos, p);
                }
                // Moving forward to 130 passes the line at 100. It also enters both the horizontal
                // line (50 to 150) and the wave range (120 to 250).
                Step(130, $"line {l100} 100", $"hline+ {hl} 50-150", $"range+ {wr} 120-250");
                // Moving on to 210 passes the line at 200 and leaves the horizontal line, which
                // ends at 150. It stays inside the wave range.
                Step(210, $"line {l200} 200", $"hline- {hl}");
                Step(260, $"range- {wr}");
                // Moving backwards raises no line notification. Position 50 is the horizontal
                // line's start, and reaching it counts as entering.
                Step(50, $"hline+ {hl} 50-150");              // backwards: no line is passed

                // Positions outside 0 to 300 are refused, and the position stays at the last valid
                // value, 50.
                Assert.Equal(Bad, c.PlaybackPositionSet(-1));
                Assert.Equal(Bad, c.PlaybackPositionSet(301));
                int q = 0;
                c.PlaybackPositionGet(ref q);
                Assert.Equal(50, q);
            }
        }

        [Fact]
        public void GetRectangle_FollowsTheWindowAndTheRulers()
        {
            using (var h = Sounds.Analysed(out Recorder rec, out string path))
            {
                Analyzer c = h.Control;
                var rulers = new WANALYZER_RULERS_SETTINGS();
                Font font = null;
                Assert.Equal(OK, c.SettingsRulersGet(ref rulers, ref font));
                rulers.bVisibleTop = rulers.bVisibleBottom = rulers.bVisibleLeft = rulers.bVisibleRight = true;
                rulers.nTopRulerHeightInPix = 20; rulers.nBottomRulerHeightInPix = 16; rulers.nVertRulerWidthInPix = 40;
                Assert.Equal(OK, c.SettingsRulersSet(rulers, font));

                // With every ruler shown, the two 40 px vertical rulers take 80 px of the width.
                // The 20 px top and 16 px bottom rulers take 36 px of the height, and the waveform
                // gets the rest.
                int W = c.Width, H = c.Height, ww = W - 80, wh = H - 36;
                int[] Get(Rect kind, short secondary = 0)
                {
                    int l = -1, t = -1, w = -1, hh = -1;
                    Assert.Equal(OK, c.GetRectangle(kind, secondary, ref l, ref t, ref w, ref hh));
                    return new[] { l, t, w, hh };
                }
                Assert.Equal(new[] { 40, 20, ww, wh }, Get(Rect.RECT_WAVEFORM));
                Assert.Equal(new[] { 40, 0, ww, 20 }, Get(Rect.RECT_RULER_TOP));
                Assert.Equal(new[] { 40, 20 + wh, ww, 16 }, Get(Rect.RECT_RULER_BOTTOM));
                Assert.Equal(new[] { 0, 20, 40, wh }, Get(Rect.RECT_RULER_LEFT));
                Assert.Equal(new[] { 40 + ww, 20, 40, wh }, Get(Rect.RECT_RULER_RIGHT));

                // The column of a vertical line in the shown range.
                short line = c.GraphicItemVerticalLineAdd("l", "", 150, new WANALYZER_VERTICAL_LINE { nWidth = 3 });
                // The line sits at 150 of the shown 0 to 300 range, so its column starts halfway
                // across the waveform, at 40 + 150·ww/300. Its width is the line's nWidth of 3,
                // and it spans the waveform's full height.
                Assert.Equal(new[] { 40 + 150 * ww / 300, 20, 3, wh }, Get(Rect.RECT_TRACKER_LINE, line));

                // Hidden rulers are empty and give their room to the waveform.
                rulers.bVisibleTop = rulers.bVisibleLeft = false;
                Assert.Equal(OK, c.SettingsRulersSet(rulers, font));
                Assert.Equal(new[] { 0, 0, 0, 0 }, Get(Rect.RECT_RULER_TOP));
                Assert.Equal(new[] { 0, 0, 0, 0 }, Get(Rect.RECT_RULER_LEFT));
                Assert.Equal(new[] { 0, 0, W - 40, H - 16 }, Get(Rect.RECT_WAVEFORM));

                int a = 0;
                short hline = c.GraphicItemHorizontalLineAdd("h", "", 0, 10, new WANALYZER_HORIZONTAL_LINE());
                // Both an id that names no item and a horizontal line's id are refused as tracker
                // lines with ERR_WAN_INVALID_GRAPHIC_ITEM.
                Assert.Equal(Codes.ERR_WAN_INVALID_GRAPHIC_ITEM, c.GetRectangle(Rect.RECT_TRACKER_LINE, 999, ref a, ref a, ref a, ref a));
                Assert.Equal(Codes.ERR_WAN_INVALID_GRAPHIC_ITEM, c.GetRectangle(Rect.RECT_TRACKER_LINE, hline, ref a, ref a, ref a, ref a));
                Assert.Equal(Bad, c.GetRectangle((Rect)9, 0, ref a, ref a, ref a, ref a));
                // After showing 200 to 300, the line at 150 falls outside the view, so its
                // rectangle is refused as an invalid parameter.
                Assert.Equal(OK, c.SetDisplayRange(200, 300));
                Assert.Equal(Bad, c.GetRectangle(Rect.RECT_TRACKER_LINE, line, ref a, ref a, ref a, ref a));
            }
        }

        [Fact]
        public void ViewSettingsAndRendererCalls_AreKeptAndChecked()
        {
            using (var h = Sounds.Analysed(out Recorder rec, out string path))
            {
                Analyzer c = h.Control;
                // The zoom factor is passed in percent: 150 is read back as 1.5.
                Assert.Equal(OK, c.SetVerticalZoomFactor(150));
                Assert.Equal(OK, c.PositionLineWidthSet(3));
                Assert.Equal(OK, c.PlaybackLineWidthSet(4));
                var general = new WANALYZER_GENERAL_SETTINGS();
                Assert.Equal(OK, c.SettingsGeneralGet(ref general));
                Assert.Equal(1.5f, general.fVerticalZoomFactor);
                Assert.Equal(3, general.nPositionLineWidth);
                Assert.Equal(4, general.nPlaybackLineWidth);
                // A zero zoom factor, a zero line width and a negative line width are each
                // refused.
                Assert.Equal(Bad, c.SetVerticalZoomFactor(0));
                Assert.Equal(Bad, c.PositionLineWidthSet(0));
                Assert.Equal(Bad, c.PlaybackLineWidthSet(-2));

                Assert.Equal(OK, c.SetTrackerCursors(enumTrackerCursorModes.CURSOR_MODE_3_CURSOR2, Cursors.SizeWE.Handle, Cursors.Hand.Handle));
                // A cursor mode outside the enumeration is refused before the cursor handles are
                // used.
                Assert.Equal(Bad, c.SetTrackerCursors((enumTrackerCursorModes)7, IntPtr.Zero, IntPtr.Zero));

                // Back pictures: an existing file, a bitmap handle of the engine's; NOT_SET removes it.
                Assert.Equal(OK, c.SetBackPictureFromFile(path, enumBitmapModes.BITMAP_MODE_STRETCHED));
                Assert.Equal(Codes.ERR_WAN_FILE_NOT_FOUND, c.SetBackPictureFromFile(path + ".none", enumBitmapModes.BITMAP_MODE_TILED));
                // An empty path together with BITMAP_MODE_NOT_SET removes the picture instead of
                // failing on the missing file.
                Assert.Equal(OK, c.SetBackPictureFromFile("", enumBitmapModes.BITMAP_MODE_NOT_SET));
                // The engine renders the 0 to 300 ms left-channel waveform into a 60 by 20 bitmap
                // and returns its handle. That handle is then accepted as a back picture.
                IntPtr bitmap = c.BitmapViewSaveToMemory(0, 300, 60, 20, enumWaveformTypes.WAVEFORM_TYPE_LEFT);
                Assert.NotEqual(IntPtr.Zero, bitmap);
                Assert.Equal(OK, c.SetBackPictureFromHandle(bitmap, enumBitmapModes.BITMAP_MODE_TILED));
                // The test expects the engine to reject this handle value.
                Assert.Equal(Bad, c.SetBackPictureFromHandle((IntPtr)0x7ffff, enumBitmapModes.BITMAP_MODE_TILED));

                Assert.Equal(OK, c.SetCustomPaintFunction(p => 0));
                Assert.Equal(OK, c.SettingsRulersTimeOffsetSet(1500));

                // Drawing on a device context: the arguments are checked.
                using (var bmp = new Bitmap(100, 50))
                using (var g = Graphics.FromImage(bmp))
                {
                    // While the device context is held, the Graphics object cannot be used. The
                    // finally block releases it even when an assertion throws.
                    IntPtr hdc = g.GetHdc();
                    try
                    {
                        Assert.Equal(OK, c.BitmapViewDrawToHdc(hdc, 0, 0, 100, 50, enumWaveformStereoModes.STEREO_MODE_BOTH_CHANNELS, false, true, 0, 300));
                        // A source range that ends at 400, past the sound, is refused. So is a
                        // zero target width in the next call.
                        Assert.Equal(Bad, c.BitmapViewDrawToHdc(hdc, 0, 0, 100, 50, enumWaveformStereoModes.STEREO_MODE_LEFT_CHANNEL, false, true, 100, 400));
                        Assert.Equal(Bad, c.BitmapViewDrawToHdc(hdc, 0, 0, 0, 50, enumWaveformStereoModes.STEREO_MODE_LEFT_CHANNEL, false, true, 0, 300));
                    }
                    finally
                    {
                        g.ReleaseHdc(hdc);
                    }
                }
            }
        }
    }
}
