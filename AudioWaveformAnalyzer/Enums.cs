using System;

namespace AudioWaveformAnalyzer
{
    /// <summary>
    /// Results of the control's calls. 0 is success and every error is negative; the numbers are
    /// exactly those of stubs/WavRenvatecEng/wan_errors.h.
    /// </summary>
    public enum enumWanErrorCodes
    {
        ERR_WAN_NOERROR = 0,
        /// <summary>
        /// The demo's name for ERR_WAN_NOERROR.
        /// </summary>
        WAN_OK = 0,
        /// <summary>
        /// Set by the control itself when InitWaveformAnalyzer is called twice.
        /// </summary>
        ERR_WAN_ALREADY_INITIALIZED = -1,
        ERR_WAN_INVALID_ANALYZER = -2,
        ERR_WAN_FILE_NOT_FOUND = -3,
        ERR_WAN_UNSUPPORTED_FORMAT = -4,
        ERR_WAN_NO_SOUND = -5,
        ERR_WAN_INVALID_PARAMETER = -6,
        ERR_WAN_INVALID_GRAPHIC_ITEM = -7,
        ERR_WAN_BUFFER_TOO_SMALL = -8,
        ERR_WAN_ANALYSIS_NOT_RUNNING = -9,
        ERR_WAN_WRITE_FAILED = -10
    }

    /// <summary>
    /// Direction of ZoomIn and ZoomOut.
    /// </summary>
    public enum enumWanZoomDirections
    {
        WAN_ZOOM_DIRECTION_IN = 0,
        WAN_ZOOM_DIRECTION_OUT = 1
    }

    /// <summary>
    /// Graphic item types as bits, combined with bitwise OR; 0 means no graphic items.
    /// </summary>
    [Flags]
    public enum enumGraphicItemMaskValues
    {
        WSGIMV_VERTICAL_LINES = 1,
        WSGIMV_HORIZONTAL_LINES = 2,
        WSGIMV_WAVEFORM_RANGE = 4
    }

    /// <summary>
    /// Type of a graphic item.
    /// </summary>
    public enum enumGraphicItemType
    {
        GRAPHIC_ITEM_VERTICAL_LINE = 0,
        GRAPHIC_ITEM_HORIZONTAL_LINE = 1,
        GRAPHIC_ITEM_WAVE_RANGE = 2
    }

    /// <summary>
    /// Channel drawn in bitmaps and on device contexts.
    /// </summary>
    public enum enumWaveformTypes
    {
        WAVEFORM_TYPE_LEFT = 0,
        WAVEFORM_TYPE_RIGHT = 1,
        WAVEFORM_TYPE_MIXED = 2
    }

    /// <summary>
    /// Sample encodings of raw (headerless) sound data.
    /// </summary>
    public enum enumRAWEncodeModes
    {
        RAW_ENCODE_PCM_U8 = 0,
        RAW_ENCODE_PCM_S16 = 1
    }

    /// <summary>
    /// File formats of waveform bitmaps.
    /// </summary>
    public enum enumGraphicFormats
    {
        GRAPHIC_FORMAT_BMP = 0
    }

    /// <summary>
    /// Areas of the control that GetRectangle answers for.
    /// </summary>
    public enum enumWaveAnalyzerRectangles
    {
        RECT_WAVEFORM = 0,
        RECT_RULER_TOP = 1,
        RECT_RULER_BOTTOM = 2,
        RECT_RULER_LEFT = 3,
        RECT_RULER_RIGHT = 4,
        /// <summary>
        /// The column of the vertical line given as the secondary id.
        /// </summary>
        RECT_TRACKER_LINE = 5
    }

    /// <summary>
    /// Where a buddy text or picture sits relative to the bottom of its graphic item.
    /// </summary>
    public enum enumBuddyAlignment
    {
        BUDDYTEXT_ALIGN_LEFT_ABOVE_BOTTOM = 0,
        BUDDYTEXT_ALIGN_CENTER_ABOVE_BOTTOM = 1,
        BUDDYTEXT_ALIGN_RIGHT_ABOVE_BOTTOM = 2,
        BUDDYTEXT_ALIGN_LEFT_AT_BOTTOM = 3,
        BUDDYTEXT_ALIGN_CENTER_AT_BOTTOM = 4,
        BUDDYTEXT_ALIGN_RIGHT_AT_BOTTOM = 5,
        BUDDYTEXT_ALIGN_LEFT_BELOW_BOTTOM = 6,
        BUDDYTEXT_ALIGN_CENTER_BELOW_BOTTOM = 7,
        BUDDYTEXT_ALIGN_RIGHT_BELOW_BOTTOM = 8
    }

    /// <summary>
    /// Scale of the amplitude ruler, in the order of the rulers dialog's combo box.
    /// </summary>
    public enum enumVolumeScales
    {
        VOLUME_SCALE_LINEAR = 0,
        VOLUME_SCALE_LOGARITHMIC = 1
    }

    /// <summary>
    /// Channels shown for a stereo sound, in the order of the scroller dialog's combo box.
    /// </summary>
    public enum enumWaveformStereoModes
    {
        STEREO_MODE_BOTH_CHANNELS = 0,
        STEREO_MODE_LEFT_CHANNEL = 1,
        STEREO_MODE_RIGHT_CHANNEL = 2,
        STEREO_MODE_MIXED_CHANNELS = 3
    }

    /// <summary>
    /// Dash style of a line, in the order of the scroller dialog's combo box.
    /// </summary>
    public enum enumWaveformLineDashStyles
    {
        LINE_DASH_STYLE_SOLID = 0,
        LINE_DASH_STYLE_DASH = 1,
        LINE_DASH_STYLE_DOT = 2,
        LINE_DASH_STYLE_DASH_DOT = 3,
        LINE_DASH_STYLE_DASH_DOT_DOT = 4
    }

    /// <summary>
    /// Cap at either end of a line, in the order of the scroller dialog's combo boxes.
    /// </summary>
    public enum enumLineCaps
    {
        LINE_CAP_FLAT = 0,
        LINE_CAP_SQUARE = 1,
        LINE_CAP_ROUND = 2,
        LINE_CAP_TRIANGLE = 3,
        LINE_CAP_NO_ANCHOR = 4,
        LINE_CAP_SQUARE_ANCHOR = 5,
        LINE_CAP_ROUND_ANCHOR = 6,
        LINE_CAP_DIAMOND_ANCHOR = 7,
        LINE_CAP_ARROW_ANCHOR = 8
    }

    /// <summary>
    /// Cap of each dash of a dashed line, in the order of the scroller dialog's combo box.
    /// </summary>
    public enum enumLineDashCaps
    {
        DASH_CAP_FLAT = 0,
        DASH_CAP_ROUND = 1,
        DASH_CAP_TRIANGLE = 2
    }

    /// <summary>
    /// Refresh interval of the waveform scroller, 15 ms per step, in the order of the scroller
    /// dialog's combo box.
    /// </summary>
    public enum enumWaveScrollerAutoUpdate
    {
        AUTO_UPDATE_15_MS = 0,
        AUTO_UPDATE_30_MS = 1,
        AUTO_UPDATE_45_MS = 2,
        AUTO_UPDATE_60_MS = 3,
        AUTO_UPDATE_75_MS = 4,
        AUTO_UPDATE_90_MS = 5,
        AUTO_UPDATE_105_MS = 6
    }

    /// <summary>
    /// Mouse action reported by the analyzer and scroller mouse notifications.
    /// </summary>
    public enum enumMouseActions
    {
        MOUSE_ACTION_LEFT_DOWN = 0,
        MOUSE_ACTION_LEFT_UP = 1,
        MOUSE_ACTION_RIGHT_DOWN = 2,
        MOUSE_ACTION_RIGHT_UP = 3,
        MOUSE_ACTION_MOVE = 4
    }

    /// <summary>
    /// Mouse button of a graphic item click or double click.
    /// </summary>
    public enum enumMouseButtons
    {
        MOUSE_BUTTON_LEFT = 0,
        MOUSE_BUTTON_RIGHT = 1,
        MOUSE_BUTTON_MIDDLE = 2
    }

    /// <summary>
    /// Cursor mode of SetTrackerCursors.
    /// </summary>
    public enum enumTrackerCursorModes
    {
        CURSOR_MODE_DEFAULT = 0,
        /// <summary>
        /// Uses the given resize and pan cursors.
        /// </summary>
        CURSOR_MODE_3_CURSOR2 = 1
    }

    /// <summary>
    /// How a back picture is laid out; BITMAP_MODE_NOT_SET removes it.
    /// </summary>
    public enum enumBitmapModes
    {
        BITMAP_MODE_NOT_SET = 0,
        BITMAP_MODE_TILED = 1,
        BITMAP_MODE_STRETCHED = 2
    }

    /// <summary>
    /// Channel area a horizontal line is drawn in.
    /// </summary>
    public enum enumHorizontalLineChannel
    {
        HORZLINE_CHANNEL_LEFT = 0,
        HORZLINE_CHANNEL_RIGHT = 1
    }

    /// <summary>
    /// Drawing resolution of the analyzer.
    /// </summary>
    public enum enumAnalyzerResolutions
    {
        ANALYZER_RESOLUTION_LOW = 0,
        ANALYZER_RESOLUTION_MEDIUM = 1,
        ANALYZER_RESOLUTION_HIGH = 2
    }

    /// <summary>
    /// Look of the analyzer's scrollbars.
    /// </summary>
    public enum enumWaveScrollbarType
    {
        SCROLLBAR_TYPE_FLAT = 0,
        SCROLLBAR_TYPE_3D = 1,
        SCROLLBAR_TYPE_TRANSPARENT_GLASS = 2
    }

    /// <summary>
    /// How the scrollbars show the visible range.
    /// </summary>
    public enum enumScrollbarWaveVisibleRangeType
    {
        SCROLLBAR_VISIBLE_RANGE_TYPE_WINDOW = 0
    }

    /// <summary>
    /// Type of the transparent glass effect.
    /// </summary>
    public enum enumTranspGlassType
    {
        GLASS_TYPE_FLAT = 0,
        GLASS_TYPE_3D = 1
    }

    /// <summary>
    /// Obsolete selection mode; must hold SELECTION_MODE_DEFAULT.
    /// </summary>
    public enum enumWaveformSelectionMode
    {
        SELECTION_MODE_DEFAULT = 0
    }
}
