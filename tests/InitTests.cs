/*
 * Tests the life of a control's engine instance. A first InitWaveformAnalyzer succeeds and a
 * second returns ERR_WAN_ALREADY_INITIALIZED. RefreshDisplay raises WaveAnalyzerPaintDone with the
 * control's own window handle. After the form is torn down, the control answers
 * ERR_WAN_INVALID_ANALYZER. The first test checks that a second live host is unaffected; the
 * second test repeats the sequence on the WavRenvatecEngWrapper control placed on a bare form.
 */
using System;
using System.Windows.Forms;
using Xunit;
using Analyzer = AudioWaveformAnalyzer.AudioWaveformAnalyzer;
using Codes = AudioWaveformAnalyzer.enumWanErrorCodes;

namespace WaveformTests
{
    /// <summary>Initialising and tearing down the engine instance of a control.</summary>
    public class InitTests
    {
        [Fact]
        public void Init_RefreshAndDispose_OwnTheEngineInstance()
        {
            // This host stays open for the whole test, so its instance can still be checked after
            // the first host is gone.
            using (var other = new ControlHost())
            {
                // The host is built with init: false so the test sees the first
                // InitWaveformAnalyzer return code itself. It is disposed in finally rather than
                // by using because the control is still queried after disposal.
                var host = new ControlHost(init: false);
                try
                {
                    Analyzer c = host.Control;
                    Assert.Equal(Codes.ERR_WAN_NOERROR, c.InitWaveformAnalyzer());
                    // The refused second init is also recorded as LastError.
                    Assert.Equal(Codes.ERR_WAN_ALREADY_INITIALIZED, c.InitWaveformAnalyzer());
                    Assert.Equal(Codes.ERR_WAN_ALREADY_INITIALIZED, c.LastError);

                    // The paint notification is posted to the control's window and comes back through its WndProc.
                    IntPtr painted = IntPtr.Zero;
                    // painted starts at IntPtr.Zero, so the WaitFor predicate turns true only once
                    // the event has actually delivered a handle.
                    c.WaveAnalyzerPaintDone += (s, e) => painted = e.hWnd;
                    Assert.Equal(Codes.ERR_WAN_NOERROR, c.RefreshDisplay());
                    Assert.True(TestHost.WaitFor(() => painted != IntPtr.Zero));
                    Assert.Equal(c.Handle, painted);
                }
                finally
                {
                    host.Dispose();
                }

                // Closing the form destroyed this control's instance only: its id no longer reaches the engine.
                Assert.Equal(Codes.ERR_WAN_INVALID_ANALYZER, host.Control.RefreshDisplay());
                // The other host still answers ERR_WAN_NOERROR, so tearing down one form did not
                // reach a second control's instance.
                Assert.Equal(Codes.ERR_WAN_NOERROR, other.Control.RefreshDisplay());
            }
        }

        [Fact]
        public void WrapperCopy_InitRefreshAndDispose()
        {
            var form = new Form { Width = 400, Height = 300, ShowInTaskbar = false };
            var c = new WavRenvatecEngWrapper.AudioWaveformAnalyzer { Dock = DockStyle.Fill };
            form.Controls.Add(c);
            form.Show();
            TestHost.Pump();
            try
            {
                Assert.Equal(Codes.ERR_WAN_NOERROR, c.InitWaveformAnalyzer());
                Assert.Equal(Codes.ERR_WAN_ALREADY_INITIALIZED, c.InitWaveformAnalyzer());
                IntPtr painted = IntPtr.Zero;
                c.WaveAnalyzerPaintDone += (s, e) => painted = e.hWnd;
                Assert.Equal(Codes.ERR_WAN_NOERROR, c.RefreshDisplay());
                Assert.True(TestHost.WaitFor(() => painted != IntPtr.Zero));
                Assert.Equal(c.Handle, painted);
            }
            finally
            {
                // Close, Dispose and Pump run in this order so the window teardown is processed
                // before the control is queried again.
                form.Close();
                form.Dispose();
                TestHost.Pump();
            }
            Assert.Equal(Codes.ERR_WAN_INVALID_ANALYZER, c.RefreshDisplay());
        }
    }
}
