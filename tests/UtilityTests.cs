using System;
using System.Linq;
using System.Windows.Forms;
using AudioWaveformAnalyzer;
using Xunit;
using Codes = AudioWaveformAnalyzer.enumWanErrorCodes;

namespace WaveformTests
{
    /// <summary>Formatted time, LastError and the About text and box.</summary>
    public class UtilityTests
    {
        [Fact]
        public void FromMsToFormattedTime_HoursMillisecondsSeparatorsAndDigits()
        {
            using (var h = new ControlHost())
            {
                var c = h.Control;
                // Hours first when asked, the fraction rounded to the digits asked for.
                Assert.Equal("1-02-03,005", c.FromMsToFormattedTime(3723004.6, true, true, "-", ",", 3));
                Assert.Equal("01:23.457", c.FromMsToFormattedTime(83456.7, false, true, ":", ".", 3));
                Assert.Equal(Codes.ERR_WAN_NOERROR, c.LastError);
                // A shorter result after a longer one: nothing of the earlier text is left.
                Assert.Equal("01:23", c.FromMsToFormattedTime(83456.7, false, false, ":", ".", 3));
                Assert.Equal("0:01:24", c.FromMsToFormattedTime(83956.7, true, true, ":", ".", 0));
                Assert.Equal("01:00.0", c.FromMsToFormattedTime(59960, false, true, ":", ".", 1));   // rounding carries into the minute
                Assert.Equal("125:00", c.FromMsToFormattedTime(7500000, false, false, ":", ".", 2)); // minutes run on without hours
            }
        }

        [Fact]
        public void FromMsToFormattedTime_BadDigitsOrNegativeTime_GiveEmptyAndTheError()
        {
            using (var h = new ControlHost())
            {
                var c = h.Control;
                foreach (var args in new[] { new object[] { 1000.0, 4 }, new object[] { 1000.0, -1 }, new object[] { -1.0, 2 } })
                {
                    Assert.Equal("", c.FromMsToFormattedTime((double)args[0], false, true, ":", ".", (int)args[1]));
                    Assert.Equal(Codes.ERR_WAN_INVALID_PARAMETER, c.LastError);
                }
                Assert.Equal("00:01.00", c.FromMsToFormattedTime(1000, false, true, ":", ".", 2));
                Assert.Equal(Codes.ERR_WAN_NOERROR, c.LastError);
            }
        }

        /// <summary>Runs show (which shows the about box modally) and closes the box from a timer.</summary>
        static string ShowAndCloseAboutBox(Action show)
        {
            string seen = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.OfType<AboutBoxForm>().FirstOrDefault();
                    if (box == null || !box.Visible)
                        return;
                    timer.Stop();
                    seen = string.Join(" ", box.Controls.Cast<Control>().Select(x => x.Text));
                    box.Close();
                };
                timer.Start();
                show();
            }
            return seen;
        }

        [Fact]
        public void About_AboutBoxAndItsEditor_ShowTheCopyright()
        {
            using (var h = new ControlHost())
            {
                string about = h.Control.About;
                Assert.Contains("Copyright", about);
                Assert.Contains(about, ShowAndCloseAboutBox(h.Control.AboutBox));
                // The About property's editor in the designer shows the same box.
                Assert.Contains(about, ShowAndCloseAboutBox(() => new AboutBoxEditor().EditValue(null, null, about)));
                Assert.Empty(Application.OpenForms.OfType<AboutBoxForm>());
            }
        }
    }
}
