/*
 * Tests the control's four settings groups (general, scrollbars, rulers, waveform) and the rulers
 * font. StructFields uses reflection to compare, check and change every public field of a settings
 * struct. Snapshot and ChangeAll build on it to capture or alter a whole control, so two controls
 * can be compared as strings. The tests cover defaults, per-group round trips, saving and loading
 * through a file, a stream or a string, reset, the Settings property, damaged input, templates,
 * the visual and component editors, and design-time painting. Two tests run on the
 * WavRenvatecEngWrapper control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AudioWaveformAnalyzer;
using Xunit;
using Analyzer = AudioWaveformAnalyzer.AudioWaveformAnalyzer;
using Codes = AudioWaveformAnalyzer.enumWanErrorCodes;

namespace WaveformTests
{
    /// <summary>Field-by-field helpers for the settings structs (shared by the settings and scroller tests).</summary>
    internal static class StructFields
    {
        /// <summary>"name=value;..." of every public field, except the skipped ones.</summary>
        public static string Dump(object s, params string[] skip) =>
            string.Join(";", s.GetType().GetFields().Where(f => !skip.Contains(f.Name)).Select(f => f.Name + "=" + f.GetValue(s)));

        /// <summary>A copy with every field changed: flags flipped, numbers moved, colours shifted, enums to the next value.</summary>
        public static T Mutate<T>(T s) where T : struct
        {
            // The struct is boxed once so FieldInfo.SetValue writes into this single box; setting
            // fields on the unboxed struct would change a temporary copy each time. The box is
            // unboxed again on return.
            object o = s;
            foreach (FieldInfo f in typeof(T).GetFields())
            {
                object v = f.GetValue(o);
                // Worked values: true becomes false, short 10 becomes 17, float 1 becomes 2.25,
                // and float 0 becomes 0.25, so zero still changes. A field of any other type is
                // written back with its current value.
                if (v is bool b) v = !b;
                else if (v is short n) v = (short)(n + 7);
                else if (v is float x) v = x * 2 + 0.25f;
                else if (v is Color c) v = Color.FromArgb(255, (c.R + 40) % 256, (c.G + 80) % 256, (c.B + 120) % 256);
                else if (v is Enum)
                {
                    // The colour branch above keeps each channel in 0..255; for example, R 250
                    // becomes (250+40)%256 = 34, and alpha is always 255.
                    Array values = Enum.GetValues(f.FieldType);
                    // The enum moves to the next declared value and wraps from the last to the
                    // first. A value that is not declared gets index -1, which becomes 0, the
                    // first value.
                    v = values.GetValue((Array.IndexOf(values, v) + 1) % values.Length);
                }
                f.SetValue(o, v);
            }
            return (T)o;
        }

        /// <summary>Every colour set and every enum field within its enum (flag masks: within their bits).</summary>
        public static void AssertPlain(object s, params string[] skip)
        {
            foreach (FieldInfo f in s.GetType().GetFields().Where(f => !skip.Contains(f.Name)))
            {
                object v = f.GetValue(s);
                // A colour fails only when it is Color.Empty.
                if (v is Color c)
                    Assert.False(c.IsEmpty, f.Name);
                else if (f.FieldType.IsDefined(typeof(FlagsAttribute), false))
                    Assert.Equal(0, Convert.ToInt32(v) & ~Enum.GetValues(f.FieldType).Cast<int>().Aggregate((a, e) => a | e));
                else if (v is Enum)
                    Assert.True(Enum.IsDefined(f.FieldType, v), f.Name + "=" + v);
            }
        }
    }

    /// <summary>The four settings groups, their storage, the Settings property and the visual editor.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// ERR_WAN_UNSUPPORTED_FORMAT is the code every damaged settings text must produce.
        /// </summary>
        const Codes OK = Codes.ERR_WAN_NOERROR, BadFormat = Codes.ERR_WAN_UNSUPPORTED_FORMAT;

        /// <summary>All four groups and the rulers font, as the control reads them back.</summary>
        internal static string Snapshot(Analyzer c)
        {
            // Each getter must return OK. The result joins four field dumps and the font's string
            // form with "|", so two snapshots are equal only when every field and the font match.
            var g = new WANALYZER_GENERAL_SETTINGS();
            var s = new WANALYZER_SCROLLBARS_SETTINGS();
            var r = new WANALYZER_RULERS_SETTINGS();
            var w = new WANALYZER_WAVEFORM_SETTINGS();
            Font font = null;
            Assert.Equal(OK, c.SettingsGeneralGet(ref g));
            Assert.Equal(OK, c.SettingsScrollbarsGet(ref s));
            Assert.Equal(OK, c.SettingsRulersGet(ref r, ref font));
            Assert.Equal(OK, c.SettingsWaveGet(ref w));
            return string.Join("|", StructFields.Dump(g), StructFields.Dump(s), StructFields.Dump(r), StructFields.Dump(w), font);
        }

        /// <summary>Gives every group of the control other values than the defaults.</summary>
        internal static void ChangeAll(Analyzer c)
        {
            var g = new WANALYZER_GENERAL_SETTINGS();
            var s = new WANALYZER_SCROLLBARS_SETTINGS();
            var r = new WANALYZER_RULERS_SETTINGS();
            var w = new WANALYZER_WAVEFORM_SETTINGS();
            Font font = null;
            // The current values are read first, so Mutate starts from the control's real settings
            // rather than zeroed structs. The font is passed back to SettingsRulersSet as it was
            // read.
            c.SettingsGeneralGet(ref g); c.SettingsScrollbarsGet(ref s); c.SettingsRulersGet(ref r, ref font); c.SettingsWaveGet(ref w);
            // Each set must return OK, so the mutated values must all be accepted. ChangeAll
            // therefore leaves a control whose snapshot differs from the defaults.
            Assert.Equal(OK, c.SettingsGeneralSet(StructFields.Mutate(g)));
            Assert.Equal(OK, c.SettingsScrollbarsSet(StructFields.Mutate(s)));
            Assert.Equal(OK, c.SettingsRulersSet(StructFields.Mutate(r), font));
            Assert.Equal(OK, c.SettingsWaveSet(StructFields.Mutate(w)));
        }

        [Fact]
        public void Defaults_AreAcceptedByTheDemoDialogs()
        {
            using (var h = new ControlHost())
            {
                var g = new WANALYZER_GENERAL_SETTINGS();
                var s = new WANALYZER_SCROLLBARS_SETTINGS();
                var r = new WANALYZER_RULERS_SETTINGS();
                var w = new WANALYZER_WAVEFORM_SETTINGS();
                Font font = null;
                Assert.Equal(OK, h.Control.SettingsGeneralGet(ref g));
                Assert.Equal(OK, h.Control.SettingsScrollbarsGet(ref s));
                Assert.Equal(OK, h.Control.SettingsRulersGet(ref r, ref font));
                Assert.Equal(OK, h.Control.SettingsWaveGet(ref w));
                // Every colour must be set and every enum must be valid in all four default
                // groups.
                foreach (object o in new object[] { g, s, r })
                    StructFields.AssertPlain(o);
                StructFields.AssertPlain(w);

                // FormRulersSettings: rulers shown with ticks, heights >= 15, width >= 35.
                Assert.True(r.bVisibleLeft && r.bTicksLeft && r.bVisibleRight && r.bTicksRight &&
                            r.bVisibleTop && r.bTicksTop && r.bVisibleBottom && r.bTicksBottom);
                Assert.True(r.nTopRulerHeightInPix >= 15 && r.nBottomRulerHeightInPix >= 15 && r.nVertRulerWidthInPix >= 35);
                // Both zoom factors default to exactly 1.
                Assert.Equal(new[] { 1f, 1f }, new[] { g.fHorizontalZoomFactor, g.fVerticalZoomFactor });
                Assert.InRange(w.nWaveLineIntensityFactor, 0, 100);
                Assert.True(g.nPositionLineWidth >= 1 && g.nPlaybackLineWidth >= 1);
                // The rulers font comes back as a Font: 11 pixels, regular.
                Assert.Equal(11f, font.Size);
                Assert.Equal(GraphicsUnit.Pixel, font.Unit);
                Assert.Equal(FontStyle.Regular, font.Style);
            }
        }

        [Fact]
        public void Groups_RoundTripEveryField_RulersFontStays()
        {
            using (var h = new ControlHost())
            {
                Analyzer c = h.Control;
                // Here Mutate starts from zeroed structs, unlike ChangeAll. Booleans become true,
                // shorts 7, floats 0.25, and enums their second declared value. A default Color
                // (0,0,0) becomes opaque (40,80,120).
                var g = StructFields.Mutate(new WANALYZER_GENERAL_SETTINGS());
                var g2 = new WANALYZER_GENERAL_SETTINGS();
                Assert.Equal(OK, c.SettingsGeneralSet(g));
                Assert.Equal(OK, c.SettingsGeneralGet(ref g2));
                Assert.Equal(StructFields.Dump(g), StructFields.Dump(g2));

                var s = StructFields.Mutate(new WANALYZER_SCROLLBARS_SETTINGS());
                var s2 = new WANALYZER_SCROLLBARS_SETTINGS();
                Assert.Equal(OK, c.SettingsScrollbarsSet(s));
                Assert.Equal(OK, c.SettingsScrollbarsGet(ref s2));
                Assert.Equal(StructFields.Dump(s), StructFields.Dump(s2));

                var w = StructFields.Mutate(new WANALYZER_WAVEFORM_SETTINGS());
                var w2 = new WANALYZER_WAVEFORM_SETTINGS();
                Assert.Equal(OK, c.SettingsWaveSet(w));
                Assert.Equal(OK, c.SettingsWaveGet(ref w2));
                Assert.Equal(StructFields.Dump(w), StructFields.Dump(w2));

                // A font handle cannot be read on this host: the rulers keep their font.
                var r = new WANALYZER_RULERS_SETTINGS();
                Font before = null, after = null;
                // The first read captures the font in use before the rulers are set.
                c.SettingsRulersGet(ref r, ref before);
                r = StructFields.Mutate(r);
                var r2 = new WANALYZER_RULERS_SETTINGS();
                // A 20-pixel bold serif font is offered and disposed right after the set; only the
                // struct fields are expected to change.
                using (var big = new Font(FontFamily.GenericSerif, 20, FontStyle.Bold, GraphicsUnit.Pixel))
                    Assert.Equal(OK, c.SettingsRulersSet(r, big));
                Assert.Equal(OK, c.SettingsRulersGet(ref r2, ref after));
                Assert.Equal(StructFields.Dump(r), StructFields.Dump(r2));
                Assert.Equal(before, after);
            }
        }

        [Fact]
        public void SaveLoad_FileMemoryAndString_GiveAnotherControlTheSameSettings_ResetRestoresDefaults()
        {
            using (var a = new ControlHost())
            using (var b = new ControlHost())
            {
                // b is untouched at this point, so its snapshot is the reference for defaults.
                string defaults = Snapshot(b.Control);
                ChangeAll(a.Control);
                string changed = Snapshot(a.Control);
                // This guards the later checks: if ChangeAll changed nothing, a load could not be
                // told apart from no load.
                Assert.NotEqual(defaults, changed);
                string path = TestHost.TempPath("settings.txt");
                Assert.Equal(OK, a.Control.SettingsSave(path));

                // The file written by a is loaded into a second control, and its snapshot must
                // match a's field for field.
                Assert.Equal(OK, b.Control.SettingsLoad(path));
                Assert.Equal(changed, Snapshot(b.Control));
                // Reset after each load returns b to the defaults, so each of the three load paths
                // (file, stream, string) must succeed on its own.
                Assert.Equal(OK, b.Control.SettingsReset());
                Assert.Equal(defaults, Snapshot(b.Control));

                Assert.Equal(OK, b.Control.SettingsLoadFromMemory(new MemoryStream(File.ReadAllBytes(path))));
                Assert.Equal(changed, Snapshot(b.Control));

                b.Control.SettingsReset();
                Assert.Equal(OK, b.Control.SettingsLoadFromString(File.ReadAllText(path)));
                Assert.Equal(changed, Snapshot(b.Control));
            }
        }

        [Fact]
        public void SettingsProperty_IsAppliedAgainByInitWaveformAnalyzer()
        {
            // The helper's host is disposed before it returns; only the file and the changed
            // snapshot are carried into this test.
            string text = File.ReadAllText(SavedChangedSettings(out string changed));
            using (var h = new ControlHost(init: false))
            {
                h.Control.Settings = text;   // no engine instance yet
                // InitWaveformAnalyzer applies the text stored in Settings beforehand, and
                // Settings still returns exactly that text afterwards.
                Assert.Equal(OK, h.Control.InitWaveformAnalyzer());
                Assert.Equal(text, h.Control.Settings);
                Assert.Equal(changed, Snapshot(h.Control));
            }
        }

        /// <summary>Saves the settings of a changed control to a file; returns its path and the settings.</summary>
        static string SavedChangedSettings(out string changed)
        {
            // The host is disposed when the method returns, but the saved file remains at the
            // returned path.
            using (var h = new ControlHost())
            {
                ChangeAll(h.Control);
                changed = Snapshot(h.Control);
                string path = TestHost.TempPath("changed.txt");
                Assert.Equal(OK, h.Control.SettingsSave(path));
                return path;
            }
        }

        [Fact]
        public void DamagedSettings_GiveTheirErrorAndChangeNothing()
        {
            string path = SavedChangedSettings(out string changed);
            string[] lines = File.ReadAllLines(path);
            string text = string.Join("\n", lines);
            // Each damaged text is derived from a valid saved text. The Replace cases insert
            // before the existing value and keep its digits: a stored 40 becomes "x40" or
            // "9999940".
            var damaged = new[]
            {
                "", "garbage",
                string.Join("\n", lines.Skip(1)),                                          // no first line
                text + "\ngeneral.bogus=1",                                              // unknown field
                text + "\nno equals sign",                                               // malformed line
                text.Replace("general.nResolution=", "general.nResolution=x"),           // malformed value
                text.Replace("rulers.nVertRulerWidthInPix=", "rulers.nVertRulerWidthInPix=99999"), // out of its range
                string.Join("\n", lines.Where(l => !l.StartsWith("wave.colorTimeLine="))), // missing field
                text.Replace("font.face=", "font.face=\\q"),                            // bad escape
            };
            using (var h = new ControlHost())
            {
                Analyzer c = h.Control;
                string before = Snapshot(c);
                // The undamaged text must load first, with CR LF line ends. This shows the later
                // failures come from each damage alone.
                Assert.Equal(OK, c.SettingsLoadFromString(text.Replace("\n", "\r\n")));   // CR LF is read as well
                Assert.Equal(changed, Snapshot(c));
                // After reset, the control's state equals the before snapshot, which each failed
                // load below must leave unchanged.
                c.SettingsReset();
                foreach (string bad in damaged)
                {
                    Assert.Equal(BadFormat, c.SettingsLoadFromString(bad));
                    Assert.Equal(BadFormat, c.LastError);
                    // The stream is built as read-only, with its buffer publicly visible.
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(bad);
                    Assert.Equal(BadFormat, c.SettingsLoadFromMemory(new MemoryStream(bytes, 0, bytes.Length, false, true)));
                    // The same path is overwritten with each damaged text, so all three load
                    // routes see identical content.
                    File.WriteAllText(path, bad);
                    Assert.Equal(BadFormat, c.SettingsLoad(path));
                    Assert.Equal(before, Snapshot(c));
                }
                // A path that does not exist gives ERR_WAN_FILE_NOT_FOUND instead of the format
                // error, and it also changes nothing.
                Assert.Equal(Codes.ERR_WAN_FILE_NOT_FOUND, c.SettingsLoad(path + ".missing"));
                Assert.Equal(before, Snapshot(c));
            }
        }

        [Fact]
        public void SettingsCalls_WithoutEngineInstance_GiveInvalidAnalyzer_TimeOffsetAfterInit()
        {
            using (var h = new ControlHost(init: false))
            {
                // 9 is a marker value: seeing it unchanged after the failed get shows that nothing
                // was written back.
                var g = new WANALYZER_GENERAL_SETTINGS { nPositionLineWidth = 9 };
                Assert.Equal(Codes.ERR_WAN_INVALID_ANALYZER, h.Control.SettingsGeneralGet(ref g));
                Assert.Equal(9, g.nPositionLineWidth);   // left untouched
                // The time offset call is refused before init and accepted after, so the only
                // difference is the engine instance.
                Assert.Equal(Codes.ERR_WAN_INVALID_ANALYZER, h.Control.SettingsRulersTimeOffsetSet(1000));
                Assert.Equal(Codes.ERR_WAN_INVALID_ANALYZER, h.Control.SettingsReset());
                Assert.Equal(OK, h.Control.InitWaveformAnalyzer());
                Assert.Equal(OK, h.Control.SettingsRulersTimeOffsetSet(1000));
            }
        }

        [Fact]
        public void VisualEditor_ConfirmsUnchanged_SettingsHoldsTheText_ComponentEditorStartsIt()
        {
            using (var a = new ControlHost())
            using (var b = new ControlHost())
            {
                ChangeAll(a.Control);
                string changed = Snapshot(a.Control);
                // Once AccessVisualEditor is set, Settings must hold the current settings as
                // non-empty text, with no NUL characters and no surrounding whitespace.
                a.Control.AccessVisualEditor = true;
                string text = a.Control.Settings;
                Assert.False(string.IsNullOrEmpty(text));
                Assert.DoesNotContain('\0', text);
                Assert.Equal(text.Trim(), text);
                Assert.Equal(changed, Snapshot(a.Control));   // applied back unchanged
                // That text is complete: loading it into b reproduces a's changed snapshot.
                Assert.Equal(OK, b.Control.SettingsLoadFromString(text));
                Assert.Equal(changed, Snapshot(b.Control));

                // The component editor of the designer starts the same editor.
                a.Control.SettingsReset();
                // EditComponent gets null for its context and owner. After a's reset, its Settings
                // must differ from the earlier text, and its snapshot must match b's defaults.
                var editor = new ControlEditor.Ctl3dControlEditor();
                Assert.True(editor.EditComponent(null, a.Control, null));
                Assert.NotEqual(text, a.Control.Settings);
                b.Control.SettingsReset();
                Assert.Equal(Snapshot(b.Control), Snapshot(a.Control));
            }
        }

        [Fact]
        public void Templates_SaveAndLoadSettingsFiles()
        {
            using (var h = new ControlHost())
            {
                Analyzer c = h.Control;
                ChangeAll(c);
                string path = TestHost.TempPath("template.txt");
                // SaveTemplate and LoadTemplate take the control's m_nWaveAnalyzerUniqueId. The
                // settings are written while the control holds the changed values.
                c.SaveTemplate(c.m_nWaveAnalyzerUniqueId, path);
                c.SettingsReset();
                string defaults = Snapshot(c);

                // LoadTemplate fills a caller-supplied character buffer whose capacity is passed
                // as buffer.Length.
                var buffer = new char[20000];
                c.LoadTemplate(c.m_nWaveAnalyzerUniqueId, path, buffer, buffer.Length);
                string text = new string(buffer).Trim();
                Assert.Equal(defaults, Snapshot(c));   // reading a template applies nothing
                // The template is applied through SettingsLoad, and the visual editor's Settings
                // text is then compared with what LoadTemplate returned.
                Assert.Equal(OK, c.SettingsLoad(path));
                c.AccessVisualEditor = true;
                Assert.Equal(c.Settings, text);        // the template holds the saved settings

                // A damaged or missing template leaves the buffer as it was.
                File.WriteAllText(path, "damaged");
                var untouched = new char[20000];
                // Both calls reuse the same zeroed buffer, so a write by either one would fail the
                // check.
                c.LoadTemplate(c.m_nWaveAnalyzerUniqueId, path, untouched, untouched.Length);
                c.LoadTemplate(c.m_nWaveAnalyzerUniqueId, path + ".missing", untouched, untouched.Length);
                Assert.All(untouched, ch => Assert.Equal('\0', ch));
            }
        }

        /// <summary>
        /// DesignSite is a minimal ISite: DesignMode is true, there is no container, and every
        /// service lookup returns null. It puts the control in design mode without a real designer
        /// host.
        /// </summary>
        sealed class DesignSite : ISite
        {
            public DesignSite(IComponent component) { Component = component; }
            public IComponent Component { get; }
            public IContainer Container => null;
            public bool DesignMode => true;
            public string Name { get; set; } = "audioWaveformAnalyzer1";
            public object GetService(Type serviceType) => null;
        }

        [Fact]
        public void DesignTime_PreviewInstanceTakesTheSettings_PaintsWithoutFailing()
        {
            // The designer's classes are those the control names.
            Assert.Contains(typeof(Analyzer).GetCustomAttributes<DesignerAttribute>(false),
                d => d.DesignerTypeName == typeof(DesignTime).AssemblyQualifiedName);
            Assert.Contains(typeof(Analyzer).GetCustomAttributes<EditorAttribute>(false),
                e => e.EditorTypeName == typeof(ControlEditor.Ctl3dControlEditor).AssemblyQualifiedName);
            Assert.Equal(typeof(AboutBoxEditor).AssemblyQualifiedName,
                typeof(Analyzer).GetProperty("About").GetCustomAttribute<EditorAttribute>().EditorTypeName);

            string text = File.ReadAllText(SavedChangedSettings(out string changed));
            // The loop runs once with empty Settings and once with saved changed settings. Each
            // pass gets a new form and control.
            foreach (string settings in new[] { "", text })
                using (var form = new Form { ShowInTaskbar = false })
                {
                    var c = new Analyzer { Size = new Size(200, 100), BackColor = Color.White };
                    // The site is set before form.Show creates the handle, so the control is
                    // already in design mode when its handle is created.
                    c.Site = new DesignSite(c);
                    c.Settings = settings;
                    form.Controls.Add(c);
                    form.Show();   // the designer's OnHandleCreated: a preview instance, given the Settings
                    TestHost.Pump();
                    // Empty settings leave the defaults, so the snapshot is compared only when
                    // text was given.
                    if (settings != "")
                        Assert.Equal(changed, Snapshot(c));

                    using (var bmp = new Bitmap(c.Width, c.Height))
                    {
                        c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                        // BackColor is white, so a black pixel at (10,10) can only come from the
                        // control's own design-time drawing.
                        Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(10, 10).ToArgb());   // the design-time paint ran
                    }
                    form.Close();
                    TestHost.Pump();
                }
        }

        [Fact]
        public void OlderCopy_LoadsFromStreamsOverByteArrays_ReadsBackEveryWaveSetting()
        {
            using (var form = new Form { ShowInTaskbar = false })
            {
                // This test runs on the WavRenvatecEngWrapper control, which sits on a bare form
                // and is initialised by the test itself.
                var c = new WavRenvatecEngWrapper.AudioWaveformAnalyzer { Dock = DockStyle.Fill };
                form.Controls.Add(c);
                form.Show();
                TestHost.Pump();
                Assert.Equal(OK, c.InitWaveformAnalyzer());
                var w = StructFields.Mutate(new WANALYZER_WAVEFORM_SETTINGS());
                var w2 = new WANALYZER_WAVEFORM_SETTINGS();
                Assert.Equal(OK, c.SettingsWaveSet(w));
                string path = TestHost.TempPath("older.txt");
                Assert.Equal(OK, c.SettingsSave(path));
                Assert.Equal(OK, c.SettingsReset());
                // The file is read into a MemoryStream over a byte array, and the waveform group
                // must come back field for field.
                Assert.Equal(OK, c.SettingsLoadFromMemory(new MemoryStream(File.ReadAllBytes(path))));
                Assert.Equal(OK, c.SettingsWaveGet(ref w2));
                Assert.Equal(StructFields.Dump(w), StructFields.Dump(w2));

                // A vertical line item is added. The short it returns identifies the item for the
                // buddy picture set from a three-byte stream.
                short v = c.GraphicItemVerticalLineAdd("v", "", 10, ItemData.VLine(0));
                Assert.Equal(OK, c.GraphicItemBuddyPictureSetFromMemory(v, new MemoryStream(new byte[] { 1, 2, 3 }), ItemData.Picture(1)));
                // Graphic items are saved to the same path that held the settings, then loaded
                // back from memory; only the return codes are checked.
                Assert.Equal(OK, c.GraphicItemsSave(path));
                Assert.Equal(OK, c.GraphicItemsLoadFromMemory(ItemData.Stream(File.ReadAllBytes(path))));
                form.Close();
                TestHost.Pump();
            }
        }

        [Fact]
        public void OlderCopy_NullSettings_StillInitialises()
        {
            // The older copy compares Settings with != "" where the control calls Equals: null reaches the engine as no text.
            using (var form = new Form { ShowInTaskbar = false })
            {
                var c = new WavRenvatecEngWrapper.AudioWaveformAnalyzer { Dock = DockStyle.Fill };
                form.Controls.Add(c);
                form.Show();
                TestHost.Pump();
                // Settings is set to null before init, so InitWaveformAnalyzer runs with no
                // settings text.
                c.Settings = null;
                Assert.Equal(OK, c.InitWaveformAnalyzer());
                var r = new WANALYZER_RULERS_SETTINGS();
                Font font = null;
                Assert.Equal(OK, c.SettingsRulersGet(ref r, ref font));
                // The top ruler is visible by default, so this shows that init succeeded and left
                // the defaults in place.
                Assert.True(r.bVisibleTop);
                form.Close();
                TestHost.Pump();
            }
        }
    }
}
