using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Analyzer = AudioWaveformAnalyzer.AudioWaveformAnalyzer;

// WinForms work runs one test at a time: one X connection, one message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WaveformTests
{
    /// <summary>
    /// A shown form holding one control, as a program places it. Init() is the program's
    /// InitWaveformAnalyzer call; disposing the host closes the form and the control with it.
    /// </summary>
    public sealed class ControlHost : IDisposable
    {
        public readonly Form Form = new Form { Width = 640, Height = 360, ShowInTaskbar = false };
        public readonly Analyzer Control = new Analyzer { Dock = DockStyle.Fill };

        public ControlHost(bool init = true)
        {
            Form.Controls.Add(Control);
            Form.Show();
            TestHost.Pump();
            if (init)
                Assert.Equal(AudioWaveformAnalyzer.enumWanErrorCodes.ERR_WAN_NOERROR, Control.InitWaveformAnalyzer());
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            TestHost.Pump();
        }
    }

    public static class TestHost
    {
        /// <summary>Dispatches the pending window messages (the engine's notifications among them).</summary>
        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        /// <summary>Pumps messages until the condition holds, for at most the given time.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 5000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>A new path in a fresh temporary folder.</summary>
        public static string TempPath(string fileName)
        {
            string dir = Path.Combine(Path.GetTempPath(), "awa-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, fileName);
        }

        /// <summary>
        /// Interleaved 16-bit samples of a sine tone: amplitude in 16-bit units, ms of sound at the
        /// given rate, the same on every channel.
        /// </summary>
        public static short[] Tone(int rate, int channels, int ms, double frequency, short amplitude)
        {
            int frames = rate * ms / 1000;
            var samples = new short[frames * channels];
            for (int f = 0; f < frames; f++)
                for (int c = 0; c < channels; c++)
                    samples[f * channels + c] = (short)Math.Round(amplitude * Math.Sin(2 * Math.PI * frequency * f / rate));
            return samples;
        }

        /// <summary>Raw PCM bytes of the samples: 16-bit signed (either byte order) or 8-bit unsigned.</summary>
        public static byte[] Pcm(short[] samples, int bits, bool bigEndian = false)
        {
            var bytes = new List<byte>();
            foreach (short s in samples)
            {
                if (bits == 8)
                    bytes.Add((byte)((s >> 8) + 128));
                else if (bigEndian)
                {
                    bytes.Add((byte)(s >> 8));
                    bytes.Add((byte)s);
                }
                else
                {
                    bytes.Add((byte)s);
                    bytes.Add((byte)(s >> 8));
                }
            }
            return bytes.ToArray();
        }

        /// <summary>Writes a RIFF/WAVE PCM file (8 or 16 bits) and returns its path.</summary>
        public static string WriteWav(string path, int rate, int channels, int bits, short[] samples)
        {
            byte[] data = Pcm(samples, bits);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                int blockAlign = channels * bits / 8;
                w.Write("RIFF".ToCharArray());
                w.Write(36 + data.Length);
                w.Write("WAVEfmt ".ToCharArray());
                w.Write(16);
                w.Write((short)1);
                w.Write((short)channels);
                w.Write(rate);
                w.Write(rate * blockAlign);
                w.Write((short)blockAlign);
                w.Write((short)bits);
                w.Write("data".ToCharArray());
                w.Write(data.Length);
                w.Write(data);
            }
            return path;
        }
    }
}
