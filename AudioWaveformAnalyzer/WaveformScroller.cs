/*
 * Controls an engine-side scroller window that shows an overview of the owner control's sound.
 * Init copies the owner's engine wrapper, analyzer id and colour converters into fields. It must
 * run before Create or either settings call, since until then the wrapper is null. Create builds
 * the window and returns its handle, which SettingsGet and SettingsSet take to read or write the
 * engine's WSCROLLER_SETTINGS_DLL. Between the public and engine structs, colours pass through the
 * owner's converters, bools become a short 1 or 0, and enums become their int values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AudioWaveformAnalyzer
{
    /// <summary>
    /// The waveform scroller of a control: a small overview window of the analyzed sound. Init
    /// ties it to the control's engine instance, Create makes its window, and the settings calls
    /// take that window's handle.
    /// </summary>
    public class WaveformScroller
    {
        /// <summary>
        /// Engine wrapper shared with the owner; it is null until Init runs.
        /// </summary>
        private WavRenvatecEngWrapper.wavWrapper WAV;
        /// <summary>
        /// Stays -1 until Init copies the owner's id; Create passes whatever it holds to the
        /// engine.
        /// </summary>
        private int m_nWaveAnalyzerUniqueId = -1;
        private Control m_owner;
        /// <summary>
        /// Captured from the owner so colours are packed the same way as in the owner's own engine
        /// calls.
        /// </summary>
        private Func<Color, int> m_colorToInt;
        private Func<int, Color> m_intToColor;

        public WaveformScroller()
        {
        }

        /// <summary>
        /// Keeps the owner's engine wrapper and analyzer id. The control calls it again once its
        /// engine instance exists.
        /// </summary>
        public void Init(AudioWaveformAnalyzer owner)
        {
            WAV = owner.WAV;
            m_nWaveAnalyzerUniqueId = owner.m_nWaveAnalyzerUniqueId;
            m_owner = owner;
            m_colorToInt = owner.ColorToInt;
            // IntToColor fills a ref argument, so the lambda starts from Color.Empty and returns
            // whatever the owner wrote into it.
            m_intToColor = color32 => { Color color = Color.Empty; owner.IntToColor(color32, ref color); return color; };
        }

        /// <summary>
        /// The same for the control's older copy.
        /// </summary>
        public void Init(WavRenvatecEngWrapper.AudioWaveformAnalyzer owner)
        {
            WAV = owner.WAV;
            m_nWaveAnalyzerUniqueId = owner.m_nWaveAnalyzerUniqueId;
            m_owner = owner;
            m_colorToInt = owner.ColorToInt;
            m_intToColor = color32 => { Color color = Color.Empty; owner.IntToColor(color32, ref color); return color; };
        }

        /// <summary>
        /// Creates the scroller window inside hWndParent and returns its handle, IntPtr.Zero on
        /// failure (the owner's LastError does not change).
        /// </summary>
        public IntPtr Create(IntPtr hWndParent, int x, int y, int width, int height)
        {
            // The parent's back colour when it is a control of this process, else the owner's.
            Control parent = Control.FromHandle(hWndParent);
            // FromHandle gives null for a handle that is not a Windows Forms control of this
            // process, such as a native window, and the owner's back colour is used instead.
            Color colorBack = (parent != null ? parent.BackColor : m_owner.BackColor);

            // Creates the window under the owner's analyzer id; the int the engine returns becomes
            // the handle.
            int result = WAV.WaveformScrollerCreateDotNet(m_nWaveAnalyzerUniqueId, hWndParent,
                x, y, width, height, m_colorToInt(colorBack));

            // A zero result becomes IntPtr.Zero, the failure value callers must check.
            return new IntPtr(result);
        }

        public enumWanErrorCodes SettingsGet(IntPtr hWndScroller, ref WSCROLLER_SETTINGS settings)
        {
            var dllSettings = new WavRenvatecEngWrapper.WSCROLLER_SETTINGS_DLL();

            // A nonzero short is an engine error code, cast as is; the caller's settings stay
            // untouched then, because fields are only assigned after this check.
            short result = WAV.WaveformScrollerSettingsGet(hWndScroller, ref dllSettings);
            if (result != 0)
                return (enumWanErrorCodes)result;

            settings.nStereoVisualizationMode = (enumWaveformStereoModes)dllSettings.nStereoVisualizationMode;
            settings.colorWaveLinePeak = m_intToColor(dllSettings.colorWaveLinePeak);
            settings.colorWaveLineCenter = m_intToColor(dllSettings.colorWaveLineCenter);
            settings.nWaveLineIntensityFactor = dllSettings.nWaveLineIntensityFactor;
            settings.colorWaveBackground = m_intToColor(dllSettings.colorWaveBackground);
            // Only exactly 1 maps to true; any other value reads as false.
            settings.bUseHalfColorsForPeaks = (dllSettings.bUseHalfColorsForPeaks == 1 ? true : false);
            settings.bAppearance3d = (dllSettings.bAppearance3d == 1 ? true : false);
            settings.colorPositionLine = m_intToColor(dllSettings.colorPositionLine);
            settings.colorBorder = m_intToColor(dllSettings.colorBorder);
            settings.bPositionLineShow = (dllSettings.bPositionLineShow == 1 ? true : false);
            settings.nPositionLineDashStyle = (enumWaveformLineDashStyles)dllSettings.nPositionLineDashStyle;
            settings.nPositionLineWidth = dllSettings.nPositionLineWidth;
            settings.nPositionLineHighCap = (enumLineCaps)dllSettings.nPositionLineHighCap;
            settings.nPositionLineLowCap = (enumLineCaps)dllSettings.nPositionLineLowCap;
            settings.nPositionLineDashCap = (enumLineDashCaps)dllSettings.nPositionLineDashCap;
            settings.nPositionLineTranspFactor = dllSettings.nPositionLineTranspFactor;
            settings.nGraphicItemsMask = (enumGraphicItemMaskValues)dllSettings.nGraphicItemsMask;
            settings.nUpdateSpeed = (enumWaveScrollerAutoUpdate)dllSettings.nUpdateSpeed;

            // Reached only after a successful read, with all eighteen fields copied.
            return enumWanErrorCodes.ERR_WAN_NOERROR;
        }

        public enumWanErrorCodes SettingsSet(IntPtr hWndScroller, WSCROLLER_SETTINGS settings)
        {
            var dllSettings = new WavRenvatecEngWrapper.WSCROLLER_SETTINGS_DLL();

            // Read first, so fVerticalZoomFactor, which has no public field, keeps its value.
            short result = WAV.WaveformScrollerSettingsGet(hWndScroller, ref dllSettings);
            // If the read fails, nothing is written to the engine and the read's error code is
            // returned.
            if (result != 0)
                return (enumWanErrorCodes)result;

            dllSettings.nStereoVisualizationMode = (int)settings.nStereoVisualizationMode;
            dllSettings.colorWaveLinePeak = m_colorToInt(settings.colorWaveLinePeak);
            dllSettings.colorWaveLineCenter = m_colorToInt(settings.colorWaveLineCenter);
            dllSettings.nWaveLineIntensityFactor = settings.nWaveLineIntensityFactor;
            dllSettings.colorWaveBackground = m_colorToInt(settings.colorWaveBackground);
            // true becomes 1 and false 0, the inverse of the mapping in SettingsGet.
            dllSettings.bUseHalfColorsForPeaks = (settings.bUseHalfColorsForPeaks == true ? (short)1 : (short)0);
            dllSettings.bAppearance3d = (settings.bAppearance3d == true ? (short)1 : (short)0);
            dllSettings.colorPositionLine = m_colorToInt(settings.colorPositionLine);
            dllSettings.colorBorder = m_colorToInt(settings.colorBorder);
            dllSettings.bPositionLineShow = (settings.bPositionLineShow == true ? (short)1 : (short)0);
            dllSettings.nPositionLineDashStyle = (int)settings.nPositionLineDashStyle;
            dllSettings.nPositionLineWidth = settings.nPositionLineWidth;
            dllSettings.nPositionLineHighCap = (int)settings.nPositionLineHighCap;
            dllSettings.nPositionLineLowCap = (int)settings.nPositionLineLowCap;
            dllSettings.nPositionLineDashCap = (int)settings.nPositionLineDashCap;
            dllSettings.nPositionLineTranspFactor = settings.nPositionLineTranspFactor;
            dllSettings.nGraphicItemsMask = (int)settings.nGraphicItemsMask;
            dllSettings.nUpdateSpeed = (int)settings.nUpdateSpeed;

            // The write's short result is cast straight to the enum, so 0 comes back as
            // ERR_WAN_NOERROR and a negative value as the error of that number.
            return (enumWanErrorCodes)WAV.WaveformScrollerSettingsSet(hWndScroller, ref dllSettings);
        }
    }
}
