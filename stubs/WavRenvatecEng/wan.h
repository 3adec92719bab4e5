/* wan.h - internal declarations shared by the source files of the engine stand-in (engine.c says
 * what the stand-in is). Not part of the engine's interface: the exports are in wan_api.h. */
#ifndef WAN_H
#define WAN_H
#include <stddef.h>
#include <stdint.h>
#include "wan_api.h"
#include "wan_errors.h"

#define WAN_MAX_ANALYZERS 32767
#define WAN_PEAK_BLOCK_MS 5            /* one min/max pair per channel for every 5 ms block */
#define WAN_FACE_LEN 32                /* LOGFONT face name, with its terminator */

/* The control's wanMessages: WM_USER + 101 onwards (AudioWaveformAnalyzer/AudioWaveformAnalyzer.cs). */
enum {
    UM_SET_LAST_ERROR = 0x0400 + 101,
    UM_WAVE_ANALYSIS_START, UM_WAVE_ANALYSIS_PERC, UM_WAVE_ANALYSIS_STOP,
    UM_WAVEANALYZER_SELECTION, UM_WAVEANALYZER_RANGE, UM_WAVEANALYZER_WIDTH,
    UM_WAVEANALYZER_MOUSE_ACTION, UM_WAVEANALYZER_LINE_MOVED, UM_WAVEANALYZER_PAINT_DONE,
    UM_WAVEANALYZER_LINE_MOVE_BEGIN, UM_WAVEANALYZER_LINE_MOVE_END, UM_WAVEANALYZER_LINE_REACHED,
    UM_WAVESCROLLER_MOUSE_ACTION, UM_WAVESCROLLER_MANUAL_SCROLL,
    UM_WAVEANALYZER_HORZLINE_REACHED, UM_WAVEANALYZER_HORZLINE_LEAVED,
    UM_WAVEANALYZER_WAVERANGE_REACHED, UM_WAVEANALYZER_WAVERANGE_LEAVED,
    UM_WAVEANALYZER_HORZLINE_MOVE_BEGIN, UM_WAVEANALYZER_HORZLINE_MOVED, UM_WAVEANALYZER_HORZLINE_MOVE_END,
    UM_WAVEANALYZER_GRAPHITEM_CLICK, UM_WAVEANALYZER_GRAPHITEM_DBLCLICK,
    UM_AUDIO_EXTRACT_START, UM_AUDIO_EXTRACT_PERC, UM_AUDIO_EXTRACT_DONE
};

/* Values shared with the C# enums (AudioWaveformAnalyzer/Enums.cs). */
enum { ITEM_VERTICAL_LINE = 0, ITEM_HORIZONTAL_LINE = 1, ITEM_WAVE_RANGE = 2 };      /* enumGraphicItemType */
enum { MASK_VERTICAL_LINES = 1, MASK_HORIZONTAL_LINES = 2, MASK_WAVE_RANGE = 4 };   /* enumGraphicItemMaskValues */
enum { WAVEFORM_LEFT = 0, WAVEFORM_RIGHT = 1, WAVEFORM_MIXED = 2 };                 /* enumWaveformTypes */
enum { RAW_PCM_U8 = 0, RAW_PCM_S16 = 1, RAW_MODES_COUNT = 2 };                      /* enumRAWEncodeModes */
enum { GRAPHIC_FORMAT_BMP = 0 };                                                    /* enumGraphicFormats */
enum { ZOOM_IN = 0, ZOOM_OUT = 1 };                                                 /* enumWanZoomDirections */
enum { RECT_WAVEFORM = 0, RECT_RULER_TOP = 1, RECT_RULER_BOTTOM = 2,               /* enumWaveAnalyzerRectangles */
       RECT_RULER_LEFT = 3, RECT_RULER_RIGHT = 4, RECT_TRACKER_LINE = 5 };

/* A graphic item: vertical line (begin only), horizontal line or wave range (begin..end). */
typedef struct Item {
    short id;
    short type;                        /* ITEM_... */
    int begin, end;                    /* ms; a vertical line's end equals its begin */
    int vertPos;                       /* horizontal line: 0..100 % */
    int visible;
    uint16_t *name, *desc;             /* UTF-16, NUL-terminated, malloc'ed (never NULL once added) */
    WANALYZER_VERTICAL_LINE_DLL vline;
    WANALYZER_HORIZONTAL_LINE_DLL hline;
    WANALYZER_WAVE_RANGE_DLL range;
    int reached;                       /* playback position inside the item's span (REACHED posted) */
    int hasText;
    uint16_t *text;
    WANALYZER_BUDDY_TEXT_DLL textParams;
    ADJ_LOGFONT_DLL textFont;
    uint16_t textFace[WAN_FACE_LEN];
    int hasPicture;
    unsigned char *picture;            /* the picture's bytes (a file's content or a bitmap of the stand-in) */
    int pictureLen;
    WANALYZER_BUDDY_PICTURE_DLL pictureParams;
} Item;

/* An analysed sound: peaks[ch][i] for block i (WAN_PEAK_BLOCK_MS), channels 1 or 2. */
typedef struct Sound {
    int rate, channels;
    int durationMs;
    int nPeaks;
    int16_t *peakMin[2], *peakMax[2];  /* right = left for mono */
    int maxPeak[2];                    /* largest absolute sample per channel, 16-bit scale */
} Sound;

typedef struct Analyzer {
    int id;
    int hWnd;                          /* the control's window (an X window id on this host) */
    int x, y, width, height, colorBack;
    int visible;
    /* analysis */
    Sound sound;                       /* sound.nPeaks == 0 and peakMin[0] == NULL: no sound */
    int hasSound;
    int rangeStart, rangeEnd;          /* wanAnalyzeSoundFromFileRangeSet, -1/-1 = whole file */
    int lastKind;                      /* 0 none, 1 file, 2 raw file */
    char *lastPath;
    int lastMode, lastBigEndian, lastRate, lastChannels;
    int autoAnalysis;
    int extRunning, extMode, extBigEndian, extRate, extChannels;
    unsigned char *extData; int extLen, extCap;
    /* view */
    int viewBegin, viewEnd;
    int selAvailable, selStart, selEnd, selEnabled;
    int playbackPos;
    int cursorMode; void *hCursorResize, *hCursorPan;
    char *backPicturePath; int backPictureHandle; int backPictureMode;
    WAN_DRAW_CALLBACK customPaint;
    int timeRulersOffset;
    int bitmapMask;                    /* wanWaveformAnalyzerGraphicItemsMaskSet */
    int mouseMoveMask;                 /* wanWaveformAnalyzerEnableGraphicItemsMouseMove */
    int lastBitmap;                    /* handle of the last in-memory waveform bitmap, 0 none */
    /* graphic items */
    Item *items; int nItems, capItems; /* in the order added */
    /* settings */
    WANALYZER_GENERAL_SETTINGS_DLL general;
    WANALYZER_SCROLLBARS_SETTINGS_DLL scrollbars;
    WANALYZER_RULERS_SETTINGS_DLL rulers;
    WANALYZER_WAVEFORM_SETTINGS_DLL wave;
    ADJ_LOGFONT_DLL rulersFont;
    uint16_t rulersFace[WAN_FACE_LEN];
} Analyzer;

/* core.c */
void wan_set_error(int code);                   /* the last error for wanGetLastError */
short wan_fail(int code);                       /* sets the last error, returns the code */
Analyzer *wan_get(int id);                      /* NULL (and ERR_WAN_INVALID_ANALYZER set) when unknown */
Analyzer *wan_get_sound(int id);                /* same, and NULL (ERR_WAN_NO_SOUND set) without a sound */
Analyzer *wan_find_by_window(int hWnd);
void wan_post(Analyzer *a, int msg, long wParam, long lParam);   /* posts to a->hWnd; no display: nothing */
size_t wan_u16len(const uint16_t *s);
uint16_t *wan_u16dup(const uint16_t *s);        /* NULL → empty string */
unsigned char *wan_read_file(const char *path, long *len);   /* malloc'ed, NUL added; NULL: unreadable */
int wan_hexval(char c);                         /* a hex digit's value, -1 for another character */

/* analysis.c */
void wan_sound_free(Sound *s);

/* view.c */
void wan_playback_cross(Analyzer *a, int oldPos, int newPos);   /* REACHED/LEAVED notifications */

/* items.c */
void wan_items_free(Analyzer *a);
Item *wan_item_get(Analyzer *a, short id);      /* NULL (and ERR_WAN_INVALID_GRAPHIC_ITEM set) when unknown */

/* bitmap.c: in-memory bitmaps of the stand-in's own, by non-zero handle */
int wan_bitmap_new(const unsigned char *bmpFileBytes, int len);  /* keeps a copy, returns a handle */
const unsigned char *wan_bitmap_get(int handle, int *len);       /* NULL when unknown */

/* settings.c */
void wan_settings_defaults(Analyzer *a);

#endif
