/*
 * Checks a waveform analyzer control end to end: sounds are written as WAV files or raw PCM files,
 * or pushed as byte chunks, then analysed, and the reported peaks, duration and level queries are
 * compared with values derived from the tone. Recorder subscribes to one control's events and
 * keeps the last arguments of each, so a test clears it before starting another analysis and then
 * waits on WaitDone. Sounds builds the stereo test signal and wraps the duration and level queries
 * in assertions. Tests that compare two controls pass the first control's window handle or a saved
 * peaks file to the second.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Analyzer = AudioWaveformAnalyzer.AudioWaveformAnalyzer;
using Codes = AudioWaveformAnalyzer.enumWanErrorCodes;
using Raw = AudioWaveformAnalyzer.enumRAWEncodeModes;
using Wave = AudioWaveformAnalyzer.enumWaveformTypes;

namespace WaveformTests
{
    /// <summary>Records the analysis and view events of one control.</summary>
    internal sealed class Recorder
    {
        /// <summary>
        /// Set by the start event and left set until Clear, so a test can wait on it even when the
        /// analysis never finishes.
        /// </summary>
        public bool Started;
        /// <summary>
        /// Every progress value in arrival order, kept as a list so that their order can be
        /// checked.
        /// </summary>
        public readonly List<short> Perc = new List<short>();
        /// <summary>
        /// Only the latest arguments are kept; each later event of the same kind overwrites them.
        /// </summary>
        public Analyzer.WaveAnalysisDoneEventArgs Done;
        public Analyzer.WaveAnalyzerDisplayRangeChangeEventArgs Range;
        public Analyzer.WaveAnalyzerDisplayWidthChangeEventArgs Width;
        public Analyzer.WaveAnalyzerSelectionChangeEventArgs Selection;

        /// <summary>
        /// The handlers stay subscribed for the life of the control, so a second Recorder on the
        /// same control receives the same events.
        /// </summary>
        public Recorder(Analyzer c)
        {
            c.WaveAnalysisStart += (s, e) => Started = true;
            c.WaveAnalysisPerc += (s, e) => Perc.Add(e.nPercentage);
            c.WaveAnalysisDone += (s, e) => Done = e;
            c.WaveAnalyzerDisplayRangeChange += (s, e) => Range = e;
            c.WaveAnalyzerDisplayWidthChange += (s, e) => Width = e;
            c.WaveAnalyzerSelectionChange += (s, e) => Selection = e;
        }

        /// <summary>
        /// Resets everything, so the next WaitDone only returns once a new analysis has raised Done
        /// and a new width notification has arrived.
        /// </summary>
        public void Clear()
        {
            Started = false;
            Perc.Clear();
            Done = null; Range = null; Width = null; Selection = null;
        }

        /// <summary>Waits for the end of an analysis and the view notifications that follow it.</summary>
        public void WaitDone()
        {
            // Width is required as well as Done, so a test that reads the view afterwards does not
            // race the notifications that follow the end of the analysis.
            Assert.True(TestHost.WaitFor(() => Done != null && Width != null), "analysis events");
        }
    }

    /// <summary>Sounds with exactly known peaks: a 1000 Hz tone at 8000 Hz reaches ±amplitude on every period.</summary>
    internal static class Sounds
    {
        const Codes OK = Codes.ERR_WAN_NOERROR;
        public const int Rate = 8000;

        /// <summary>Stereo: left at `left`, right at `right` amplitude for toneMs, then silence up to ms.</summary>
        public static short[] Stereo(int ms, short left, short right, int toneMs = int.MaxValue)
        {
            // Both channels are made as full-length mono tones and then interleaved into frames of
            // left followed by right.
            short[] l = TestHost.Tone(Rate, 1, ms, 1000, left), r = TestHost.Tone(Rate, 1, ms, 1000, right);
            var s = new short[l.Length * 2];
            for (int f = 0; f < l.Length; f++)
            {
                // The product is computed in long: with the default toneMs of int.MaxValue,
                // multiplying by 8000 in int would overflow, while in long every frame stays on.
                // With toneMs 150, frames 0 to 1199 carry the tone and frames from 1200 on are
                // zero.
                bool on = f < (long)toneMs * Rate / 1000;
                s[2 * f] = on ? l[f] : (short)0;
                s[2 * f + 1] = on ? r[f] : (short)0;
            }
            return s;
        }

        /// <summary>A shown, initialised control with the stereo sound (300 ms, ±16384 / ±8192) analysed.</summary>
        public static ControlHost Analysed(out Recorder rec, out string path)
        {
            // The returned host belongs to the caller, which disposes it; the Recorder is
            // subscribed before the analysis starts so that no event is lost.
            var h = new ControlHost();
            rec = new Recorder(h.Control);
            // 300 ms at 8000 Hz gives 2400 frames, which makes 60 peak blocks of 5 ms, with left
            // at ±16384 and right at ±8192.
            path = TestHost.WriteWav(TestHost.TempPath("tone.wav"), Rate, 2, 16, Stereo(300, 16384, 8192));
            Assert.Equal(OK, h.Control.AnalyzeSoundFromFile(path));
            rec.WaitDone();
            return h;
        }

        public static int Duration(Analyzer c)
        {
            // Starts at -1 so that a value the call did not write would show up as a wrong
            // duration.
            int d = -1;
            Assert.Equal(OK, c.GetAnalyzedSoundDuration(ref d));
            return d;
        }

        public static void AssertLevels(Analyzer c, int start, int end, Wave type, float min, float max)
        {
            float lo = 0, hi = 0;
            // Levels are percentages of full scale, compared to three decimals: ±16384 is 50 and
            // ±8192 is 25.
            Assert.Equal(OK, c.GetMinMaxPeakLevelsForRange(start, end, ref lo, ref hi, type));
            Assert.Equal(min, lo, 3);
            Assert.Equal(max, hi, 3);
        }
    }

    /// <summary>Analysis of files, raw files and pushed data, and the peak results.</summary>
    public class AnalysisTests
    {
        const Codes OK = Codes.ERR_WAN_NOERROR, Bad = Codes.ERR_WAN_INVALID_PARAMETER;

        /// <summary>
        /// Runs once for 16-bit stereo and once for 8-bit mono at a rate other than 8000 Hz, so the
        /// peak count and duration are checked across formats.
        /// </summary>
        [Theory]
        [InlineData(16, 2, 8000, 300)]
        [InlineData(8, 1, 11025, 250)]
        public void AnalyseWavFile_RaisesStartPercentAndDone(int bits, int channels, int rate, int ms)
        {
            using (var h = new ControlHost())
            {
                var rec = new Recorder(h.Control);
                // Separate handlers record the order of the start and done events, which the
                // Recorder alone cannot show.
                var order = new List<string>();
                h.Control.WaveAnalysisStart += (s, e) => order.Add("start");
                h.Control.WaveAnalysisDone += (s, e) => order.Add("done");
                short[] samples = TestHost.Tone(rate, channels, ms, 1000, 16384);
                string path = TestHost.WriteWav(TestHost.TempPath("a.wav"), rate, channels, bits, samples);

                Assert.Equal(OK, h.Control.AnalyzeSoundFromFile(path));
                rec.WaitDone();

                Assert.Equal(new[] { "start", "done" }, order);
                Assert.Equal(100, rec.Perc.Last());
                // Sorting the list and comparing it with itself proves that the percentages never
                // go down.
                Assert.Equal(rec.Perc.OrderBy(p => p), rec.Perc);
                // An 8-bit file keeps only the high byte of each sample, so the expected peak is
                // that byte scaled back by 256; for 16 bits it is the largest absolute sample. A
                // mono file reports the same peak for both sides.
                int peak = samples.Max(s => Math.Abs(bits == 8 ? (s >> 8) * 256 : s));
                // Peaks come in 5 ms blocks, so 300 ms gives 60 and 250 ms gives 50.
                Assert.Equal(ms / 5, rec.Done.nTotalPeaksDetected);
                Assert.Equal(5f, rec.Done.fPeakDurationInMs, 3);
                Assert.Equal(peak, rec.Done.nMaxPeakLeft);
                Assert.Equal(peak, rec.Done.nMaxPeakRight);
                Assert.Equal(ms, Sounds.Duration(h.Control));
            }
        }

        [Fact]
        public void AnalysisRange_LimitsTheNextAnalysis()
        {
            using (var h = new ControlHost())
            {
                var rec = new Recorder(h.Control);
                // Loud for the first 150 ms, silent after.
                string path = TestHost.WriteWav(TestHost.TempPath("r.wav"), Sounds.Rate, 2, 16, Sounds.Stereo(300, 16384, 8192, 150));

                // The range is set before the analysis and applies to that next analysis: 100 ms
                // to 200 ms gives 20 blocks and a sound of 100 ms.
                Assert.Equal(OK, h.Control.AnalyzeSoundFromFileRangeSet(100, 200));
                Assert.Equal(OK, h.Control.AnalyzeSoundFromFile(path));
                rec.WaitDone();
                Assert.Equal(20, rec.Done.nTotalPeaksDetected);
                Assert.Equal(100, Sounds.Duration(h.Control));
                // Positions are relative to the start of the range, so 50..100 covers 150..200 of
                // the file, where the tone has stopped.
                Sounds.AssertLevels(h.Control, 50, 100, Wave.WAVEFORM_TYPE_LEFT, 0, 0);   // 150..200 of the file

                rec.Clear();
                // -1, -1 clears the range, so the whole 300 ms file is analysed again and gives 60
                // blocks.
                Assert.Equal(OK, h.Control.AnalyzeSoundFromFileRangeSet(-1, -1));
                Assert.Equal(OK, h.Control.AnalyzeSoundFromFile(path));
                rec.WaitDone();
                Assert.Equal(60, rec.Done.nTotalPeaksDetected);
                Assert.Equal(300, Sounds.Duration(h.Control));

                // A reversed range is refused; a range past the file's end fails the analysis.
                Assert.Equal(Bad, h.Control.AnalyzeSoundFromFileRangeSet(200, 100));
                // The range itself is accepted because it is ordered; only the analysis finds that
                // 400 ms lies past the end of the 300 ms file.
                Assert.Equal(OK, h.Control.AnalyzeSoundFromFileRangeSet(400, 500));
                Assert.Equal(Bad, h.Control.AnalyzeSoundFromFile(path));
            }
        }

        [Fact]
        public void AnalysisErrors_MissingAndUnsupportedFiles()
        {
            using (var h = new ControlHost())
            {
                int d = 0;
                // A fresh control has no sound, so the duration query fails instead of returning
                // 0.
                Assert.Equal(Codes.ERR_WAN_NO_SOUND, h.Control.GetAnalyzedSoundDuration(ref d));
                Assert.Equal(Codes.ERR_WAN_FILE_NOT_FOUND, h.Control.AnalyzeSoundFromFile(TestHost.TempPath("none.wav")));
                // LastError keeps the code of the last failed call.
                Assert.Equal(Codes.ERR_WAN_FILE_NOT_FOUND, h.Control.LastError);

                // 32-bit float data, 24-bit PCM and a text file are not 8/16-bit PCM WAV.
                string wav = TestHost.WriteWav(TestHost.TempPath("f.wav"), Sounds.Rate, 1, 16, TestHost.Tone(Sounds.Rate, 1, 50, 1000, 100));
                byte[] bytes = File.ReadAllBytes(wav);
                // Offsets 20 and 34 are the format tag and bits-per-sample fields of the canonical
                // WAV header, and 3 marks IEEE float data. Each patch starts from a clean copy, so
                // only one field differs at a time.
                foreach (var patch in new[] { new[] { 20, 3 }, new[] { 34, 24 } })   // format tag, bits per sample
                {
                    byte[] b = (byte[])bytes.Clone();
                    b[patch[0]] = (byte)patch[1];
                    File.WriteAllBytes(wav, b);
                    Assert.Equal(Codes.ERR_WAN_UNSUPPORTED_FORMAT, h.Control.AnalyzeSoundFromFile(wav));
                    Assert.Equal(Codes.ERR_WAN_UNSUPPORTED_FORMAT, h.Control.LastError);
                }
                string text = TestHost.TempPath("t.wav");
                File.WriteAllText(text, "not a RIFF file at all");
                Assert.Equal(Codes.ERR_WAN_UNSUPPORTED_FORMAT, h.Control.AnalyzeSoundFromFile(text));
                // None of the refused files leaves a sound behind.
                Assert.Equal(Codes.ERR_WAN_NO_SOUND, h.Control.GetAnalyzedSoundDuration(ref d));
            }
        }

        [Fact]
        public void RawModes_ListedAndDecodedInBothByteOrders()
        {
            using (var h = new ControlHost())
            {
                Analyzer c = h.Control;
                int count = 0;
                Assert.Equal(OK, c.GetSupportedRawModesCount(ref count));
                Assert.Equal(2, count);
                // Each index from 0 to count-1 must give a non-empty description that differs from
                // all the others.
                var descs = Enumerable.Range(0, count).Select(c.GetSupportedRawModeDesc).ToList();
                Assert.All(descs, d => Assert.False(string.IsNullOrEmpty(d)));
                Assert.Equal(count, descs.Distinct().Count());
                // An index one past the last gives an empty string and sets LastError.
                Assert.Equal("", c.GetSupportedRawModeDesc(count));
                Assert.Equal(Bad, c.LastError);

                var rec = new Recorder(c);
                short[] samples = Sounds.Stereo(200, 16384, 8192);
                // 16-bit data is tried in both byte orders and 8-bit unsigned data in one. Each
                // gives 40 blocks for 200 ms and the same peaks, because 16384 and 8192 survive
                // the drop to 8 bits exactly.
                foreach (var f in new[] { new { Mode = Raw.RAW_ENCODE_PCM_S16, Bits = 16, Big = false },
                                          new { Mode = Raw.RAW_ENCODE_PCM_S16, Bits = 16, Big = true },
                                          new { Mode = Raw.RAW_ENCODE_PCM_U8, Bits = 8, Big = false } })
                {
                    string path = TestHost.TempPath("s.raw");
                    File.WriteAllBytes(path, TestHost.Pcm(samples, f.Bits, f.Big));
                    // Cleared before each analysis so that WaitDone cannot return on the previous
                    // round's events.
                    rec.Clear();
                    Assert.Equal(OK, c.AnalyzeSoundFromFileRaw(path, f.Mode, f.Big, Sounds.Rate, 2));
                    rec.WaitDone();
                    Assert.Equal(40, rec.Done.nTotalPeaksDetected);
                    Assert.Equal(16384, rec.Done.nMaxPeakLeft);
                    Assert.Equal(8192, rec.Done.nMaxPeakRight);
                    Assert.Equal(200, Sounds.Duration(c));
                }

                // Big-endian bytes read as little-endian give other samples.
                string be = TestHost.TempPath("be.raw");
                File.WriteAllBytes(be, TestHost.Pcm(samples, 16, true));
                rec.Clear();
                // The bytes are big-endian but the call declares little-endian, so the decoded
                // samples differ and the left peak cannot match.
                Assert.Equal(OK, c.AnalyzeSoundFromFileRaw(be, Raw.RAW_ENCODE_PCM_S16, false, Sounds.Rate, 2));
                rec.WaitDone();
                Assert.NotEqual(16384, rec.Done.nMaxPeakLeft);

                // Mode 7, a rate of 0 and three channels are each refused as invalid parameters.
                Assert.Equal(Bad, c.AnalyzeSoundFromFileRaw(be, (Raw)7, false, Sounds.Rate, 2));
                Assert.Equal(Bad, c.AnalyzeSoundFromFileRaw(be, Raw.RAW_ENCODE_PCM_S16, false, 0, 2));
                Assert.Equal(Bad, c.AnalyzeSoundFromFileRaw(be, Raw.RAW_ENCODE_PCM_S16, false, Sounds.Rate, 3));
                Assert.Equal(Codes.ERR_WAN_FILE_NOT_FOUND, c.AnalyzeSoundFromFileRaw(be + "x", Raw.RAW_ENCODE_PCM_S16, false, Sounds.Rate, 2));
            }
        }

        [Fact]
        public void PushedData_GivesTheSameResultsAsTheFile()
        {
            using (var h = Sounds.Analysed(out Recorder rec, out string path))
            {
                Analyzer c = h.Control;
                var fromFile = rec.Done;
                // The same stereo signal as the analysed file, but as big-endian bytes, so the
                // push path is exercised with the other byte order.
                byte[] data = TestHost.Pcm(Sounds.Stereo(300, 16384, 8192), 16, true);

                rec.Clear();
                // The pushes begin only once the start event has been seen.
                Assert.Equal(OK, c.ExternalSoundAnalysisStart(Raw.RAW_ENCODE_PCM_S16, true, Sounds.Rate, 2));
                Assert.True(TestHost.WaitFor(() => rec.Started));
                // 9600 bytes (2400 frames of 4 bytes) go in as nine chunks of 999 and a last one
                // of 609. Because 999 is odd, chunk edges fall inside samples and frames, and the
                // results only match the file's if partial bytes carry over to the next push.
                for (int at = 0; at < data.Length; at += 999)   // chunks that split samples and frames
                {
                    int n = Math.Min(999, data.Length - at);
                    Assert.Equal(OK, c.ExternalSoundAnalysisPushData(data.Skip(at).Take(n).ToArray(), n));
                }
                // Stop(true) ends the input and finishes the analysis, which raises Done with the
                // same totals as the file.
                Assert.Equal(OK, c.ExternalSoundAnalysisStop(true));
                rec.WaitDone();

                Assert.Equal(100, rec.Perc.Last());
                Assert.Equal(fromFile.nTotalPeaksDetected, rec.Done.nTotalPeaksDetected);
                Assert.Equal(fromFile.nMaxPeakLeft, rec.Done.nMaxPeakLeft);
                Assert.Equal(fromFile.nMaxPeakRight, rec.Done.nMaxPeakRight);
                Assert.Equal(300, Sounds.Duration(c));
                // Right at ±8192 gives levels of ±25 percent across the whole sound.
                Sounds.AssertLevels(c, 0, 300, Wave.WAVEFORM_TYPE_RIGHT, -25, 25);
            }
        }

        [Fact]
        public void PushedData_StopFalseAndAbortDiscard()
        {
            using (var h = new ControlHost())
            {
                Analyzer c = h.Control;
                var rec = new Recorder(c);
                // 100 ms of mono tone as 16-bit bytes, reused for every push in this test.
                byte[] data = TestHost.Pcm(TestHost.Tone(Sounds.Rate, 1, 100, 1000, 1000), 16);

                // Nothing running.
                Assert.Equal(Codes.ERR_WAN_ANALYSIS_NOT_RUNNING, c.AnalyzeAbort());
                Assert.Equal(Codes.ERR_WAN_ANALYSIS_NOT_RUNNING, c.LastError);
                Assert.Equal(Codes.ERR_WAN_ANALYSIS_NOT_RUNNING, c.ExternalSoundAnalysisPushData(data, data.Length));
                Assert.Equal(Codes.ERR_WAN_ANALYSIS_NOT_RUNNING, c.ExternalSoundAnalysisStop(true));
                // An unknown mode is refused even while nothing is running.
                Assert.Equal(Bad, c.ExternalSoundAnalysisStart((Raw)9, false, Sounds.Rate, 1));

                // Stop(false) and AnalyzeAbort drop what was pushed: no analysis, no sound.
                foreach (bool abort in new[] { false, true })
                {
                    // The first round ends the session with ExternalSoundAnalysisStop(false) and
                    // the second with AnalyzeAbort.
                    rec.Clear();
                    Assert.Equal(OK, c.ExternalSoundAnalysisStart(Raw.RAW_ENCODE_PCM_S16, false, Sounds.Rate, 1));
                    Assert.Equal(OK, c.ExternalSoundAnalysisPushData(data, data.Length));
                    Assert.Equal(OK, abort ? c.AnalyzeAbort() : c.ExternalSoundAnalysisStop(false));
                    // After either call the session is closed, so further pushes are refused.
                    Assert.Equal(Codes.ERR_WAN_ANALYSIS_NOT_RUNNING, c.ExternalSoundAnalysisPushData(data, data.Length));
                    // The start event was still raised; only the result is dropped.
                    Assert.True(TestHost.WaitFor(() => rec.Started));
                    TestHost.Pump();
                    Assert.Null(rec.Done);
                    int d = 0;
                    // Nothing that was pushed remains as a sound.
                    Assert.Equal(Codes.ERR_WAN_NO_SOUND, c.GetAnalyzedSoundDuration(ref d));
                }
            }
        }

        [Fact]
        public void AnalyseAgain_CopyFromOtherControl_AutoFlagAndFreeMemory()
        {
            using (var other = new ControlHost())
            {
                // A control that has never analysed has no session to repeat.
                Assert.Equal(Codes.ERR_WAN_NO_SOUND, other.Control.AnalyzeLastSessionAgain());
                using (var h = Sounds.Analysed(out Recorder rec, out string path))
                {
                    // The last session runs again from its file.
                    rec.Clear();
                    // The last session runs again from its file and gives the same 60 blocks.
                    Assert.Equal(OK, h.Control.AnalyzeLastSessionAgain());
                    rec.WaitDone();
                    Assert.Equal(60, rec.Done.nTotalPeaksDetected);

                    // Another control takes the analysis by the first one's window handle.
                    var rec2 = new Recorder(other.Control);
                    // The second control takes the first control's handle and raises its own start
                    // and done events with the copied results.
                    Assert.Equal(OK, other.Control.SoundAnalysisCopyFromOtherInstance(h.Control.Handle));
                    rec2.WaitDone();
                    Assert.True(rec2.Started);
                    Assert.Equal(60, rec2.Done.nTotalPeaksDetected);
                    Assert.Equal(16384, rec2.Done.nMaxPeakLeft);
                    Assert.Equal(8192, rec2.Done.nMaxPeakRight);
                    Assert.Equal(300, Sounds.Duration(other.Control));
                    Sounds.AssertLevels(other.Control, 0, 300, Wave.WAVEFORM_TYPE_LEFT, -50, 50);
                    // The form's handle is not an analyzer control, so it is refused.
                    Assert.Equal(Bad, other.Control.SoundAnalysisCopyFromOtherInstance(h.Form.Handle));

                    // Disabling the automatic analysis drops the peaks; FreeMemory drops the sound.
                    int d = 0, n = 0;
                    // Turning automatic analysis off drops the second control's peaks at once, so
                    // its duration query reports no sound; the setting is then turned back on.
                    Assert.Equal(OK, other.Control.EnableAutoWaveAnalysisOnLoad(false));
                    Assert.Equal(Codes.ERR_WAN_NO_SOUND, other.Control.GetAnalyzedSoundDuration(ref d));
                    Assert.Equal(OK, other.Control.EnableAutoWaveAnalysisOnLoad(true));
                    // FreeMemory releases the first control's sound, after which its queries and
                    // any copy taken from it report no sound.
                    Assert.Equal(OK, h.Control.FreeMemory());
                    Assert.Equal(Codes.ERR_WAN_NO_SOUND, h.Control.GetAnalyzedSoundDuration(ref d));
                    Assert.Equal(Codes.ERR_WAN_NO_SOUND, h.Control.BitmapViewGetWidth(0, 100, ref n));
                    Assert.Equal(Codes.ERR_WAN_NO_SOUND, other.Control.SoundAnalysisCopyFromOtherInstance(h.Control.Handle));
                }
            }
        }

        [Fact]
        public void PeaksSaveLoad_RestoresTheAnalysisInAnotherControl()
        {
            using (var h = Sounds.Analysed(out Recorder rec, out string wav))
            using (var other = new ControlHost())
            {
                string peaks = TestHost.TempPath("tone.peaks");
                // A control without an analysis has nothing to save.
                Assert.Equal(Codes.ERR_WAN_NO_SOUND, other.Control.PeaksSave(peaks));
                Assert.Equal(OK, h.Control.PeaksSave(peaks));
                // The WAV is deleted, so the load below can rely only on the peaks file.
                File.Delete(wav);

                var rec2 = new Recorder(other.Control);
                Assert.Equal(OK, other.Control.PeaksLoad(peaks));
                rec2.WaitDone();
                Assert.True(rec2.Started);
                Assert.Equal(rec.Done.nTotalPeaksDetected, rec2.Done.nTotalPeaksDetected);
                Assert.Equal(rec.Done.nMaxPeakLeft, rec2.Done.nMaxPeakLeft);
                Assert.Equal(rec.Done.nMaxPeakRight, rec2.Done.nMaxPeakRight);
                Assert.Equal(300, Sounds.Duration(other.Control));
                // The load also sets the displayed range to the whole 300 ms sound.
                Assert.Equal(300, rec2.Range.nEndPosInMs);
                Sounds.AssertLevels(other.Control, 10, 20, Wave.WAVEFORM_TYPE_RIGHT, -25, 25);

                // A file that is not a peaks file, or a damaged one, is refused and the analysis stays.
                string bad = TestHost.TempPath("bad.peaks");
                File.WriteAllText(bad, "RIFF");
                Assert.Equal(Codes.ERR_WAN_UNSUPPORTED_FORMAT, other.Control.PeaksLoad(bad));
                string[] lines = File.ReadAllLines(peaks);
                // A peaks file with its last line cut off is refused as damaged, the same way as a
                // file that holds only the text RIFF.
                File.WriteAllLines(bad, lines.Take(lines.Length - 1));
                Assert.Equal(Codes.ERR_WAN_UNSUPPORTED_FORMAT, other.Control.PeaksLoad(bad));
                Assert.Equal(Codes.ERR_WAN_FILE_NOT_FOUND, other.Control.PeaksLoad(bad + "x"));
                // The refused loads leave the analysis loaded earlier in place.
                Assert.Equal(300, Sounds.Duration(other.Control));
            }
        }

        [Fact]
        public void PeakQueries_CountAndLevelsForRanges()
        {
            using (var h = new ControlHost())
            {
                Analyzer c = h.Control;
                var rec = new Recorder(c);
                // Tone for 150 ms (left ±16384 = 50 %, right ±8192 = 25 %), then 150 ms of silence.
                string path = TestHost.WriteWav(TestHost.TempPath("q.wav"), Sounds.Rate, 2, 16, Sounds.Stereo(300, 16384, 8192, 150));
                Assert.Equal(OK, c.AnalyzeSoundFromFile(path));
                rec.WaitDone();

                int n = 0;
                Assert.Equal(OK, c.BitmapViewGetWidth(0, 300, ref n));
                // One block per 5 ms, so 300 ms gives 60.
                Assert.Equal(60, n);
                // 2 ms lies in block 0 (0..4) and 13 ms in block 2 (10..14), so the range touches
                // three blocks.
                Assert.Equal(OK, c.BitmapViewGetWidth(2, 13, ref n));   // blocks 0, 1, 2
                Assert.Equal(3, n);

                Sounds.AssertLevels(c, 0, 300, Wave.WAVEFORM_TYPE_LEFT, -50, 50);
                Sounds.AssertLevels(c, 0, 300, Wave.WAVEFORM_TYPE_RIGHT, -25, 25);
                // Mixed is the average of both channels in the tone half: (50 + 25) / 2 = 37.5.
                Sounds.AssertLevels(c, 0, 150, Wave.WAVEFORM_TYPE_MIXED, -37.5f, 37.5f);
                Sounds.AssertLevels(c, 150, 300, Wave.WAVEFORM_TYPE_LEFT, 0, 0);

                float lo = 0, hi = 0;
                // Ranges that run past the 300 ms end, start below 0, are empty, or are reversed
                // are refused by both queries.
                foreach (var r in new[] { new[] { 0, 301 }, new[] { -5, 10 }, new[] { 100, 100 }, new[] { 200, 100 } })
                {
                    Assert.Equal(Bad, c.BitmapViewGetWidth(r[0], r[1], ref n));
                    Assert.Equal(Bad, c.GetMinMaxPeakLevelsForRange(r[0], r[1], ref lo, ref hi, Wave.WAVEFORM_TYPE_LEFT));
                }
            }
        }
    }
}
