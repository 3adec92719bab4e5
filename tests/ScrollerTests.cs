/*
 * Tests the scroller that the control creates through DisplayWaveformScroller. A scroller is
 * created on a panel and identified by the handle it returns. Its settings are read and written by
 * that handle with SettingsGet and SettingsSet. The tests check the default ranges, a round trip
 * of every field, and that each scroller keeps separate settings. They also check that creation
 * fails without an engine instance, and that any handle the scroller did not return gives
 * ERR_WAN_INVALID_PARAMETER.
 */
using System;
using System.Windows.Forms;
using AudioWaveformAnalyzer;
using Xunit;
using Codes = AudioWaveformAnalyzer.enumWanErrorCodes;

namespace WaveformTests
{
    /// <summary>The waveform scroller reached through the control's DisplayWaveformScroller.</summary>
    public class ScrollerTests
    {
        /// <summary>
        /// Each call adds a new 40-pixel panel docked at the bottom of the host's form and creates
        /// a scroller filling it. Repeated calls therefore give separate scrollers. The returned
        /// handle is IntPtr.Zero when the control has no engine instance.
        /// </summary>
        static IntPtr CreateScroller(ControlHost h)
        {
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            h.Form.Controls.Add(panel);
            return h.Control.DisplayWaveformScroller.Create(panel.Handle, 0, 0, panel.Width, panel.Height);
        }

        [Fact]
        public void Scroller_Create_DefaultsTheDialogAccepts_SettingsRoundTrip()
        {
            using (var h = new ControlHost())
            {
                IntPtr scroller = CreateScroller(h);
                Assert.NotEqual(IntPtr.Zero, scroller);
                WaveformScroller ws = h.Control.DisplayWaveformScroller;

                // FormScrollerSettings: intensity 0..100, transparency 0..255, width >= 1, enums in their combos.
                var s = new WSCROLLER_SETTINGS();
                // s holds the freshly created scroller's defaults; it is kept unchanged for the
                // comparison with the second scroller.
                Assert.Equal(Codes.ERR_WAN_NOERROR, ws.SettingsGet(scroller, ref s));
                StructFields.AssertPlain(s);
                Assert.InRange(s.nWaveLineIntensityFactor, 0, 100);
                Assert.InRange(s.nPositionLineTranspFactor, 0, 255);
                Assert.True(s.nPositionLineWidth >= 1);

                // Every field of changed differs from the defaults, so the equal dumps after
                // SettingsSet and SettingsGet prove that each field was stored.
                var changed = StructFields.Mutate(s);
                var back = new WSCROLLER_SETTINGS();
                Assert.Equal(Codes.ERR_WAN_NOERROR, ws.SettingsSet(scroller, changed));
                Assert.Equal(Codes.ERR_WAN_NOERROR, ws.SettingsGet(scroller, ref back));
                Assert.Equal(StructFields.Dump(changed), StructFields.Dump(back));

                // Each scroller keeps its own settings.
                IntPtr second = CreateScroller(h);
                Assert.NotEqual(scroller, second);
                // The second scroller reads back the original defaults in s, not the values just
                // written to the first one.
                ws.SettingsGet(second, ref back);
                Assert.Equal(StructFields.Dump(s), StructFields.Dump(back));
            }
        }

        [Fact]
        public void Scroller_UnknownHandle_OrNoEngineInstance_GivesItsError()
        {
            using (var h = new ControlHost(init: false))
            {
                // Before InitWaveformAnalyzer there is no analyzer to scroll.
                Assert.Equal(IntPtr.Zero, CreateScroller(h));
                h.Control.InitWaveformAnalyzer();
                IntPtr scroller = CreateScroller(h);
                WaveformScroller ws = h.Control.DisplayWaveformScroller;

                var s = new WSCROLLER_SETTINGS { nPositionLineWidth = 42 };
                // The three handles are zero, an address offset from a real scroller handle, and
                // the control's own window handle. None of them was returned by Create.
                foreach (IntPtr unknown in new[] { IntPtr.Zero, scroller + 1000, h.Control.Handle })
                {
                    Assert.Equal(Codes.ERR_WAN_INVALID_PARAMETER, ws.SettingsGet(unknown, ref s));
                    Assert.Equal(Codes.ERR_WAN_INVALID_PARAMETER, ws.SettingsSet(unknown, s));
                }
                // The 42 set at creation survives all six failed calls, so a rejected get writes
                // nothing into the ref struct.
                Assert.Equal(42, s.nPositionLineWidth);   // left untouched
                Assert.Equal(Codes.ERR_WAN_NOERROR, ws.SettingsGet(scroller, ref s));
                // A valid get does overwrite the field, which shows that 42 is not the scroller's
                // own default.
                Assert.NotEqual(42, s.nPositionLineWidth);
            }
        }
    }
}
