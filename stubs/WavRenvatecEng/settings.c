/* settings.c - the four settings groups of an analyzer (general, scrollbars, rulers with their font,
 * waveform), the stand-in's settings text (files, buffers, strings), the visual editor and templates
 * (part of the engine stand-in, see engine.c).
 *
 * The settings text: a first line WAN_MAGIC, then one `group.field=value` line per field of the four
 * groups and of the rulers font (font.face holds the face name: printable ASCII, other characters as
 * \uXXXX). Lines end with '\n' ('\r' and surrounding blanks are ignored). All ASCII, so it survives the
 * control's ANSI char[] buffer and its Settings string. */
#include <errno.h>
#include <locale.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "wan.h"

#define WAN_MAGIC "WAN-SETTINGS 1"
#define WAN_TEXT_MAX 16384             /* far above the text's size; the editor buffer holds 20000 */

typedef struct Settings {
    WANALYZER_GENERAL_SETTINGS_DLL general;
    WANALYZER_SCROLLBARS_SETTINGS_DLL scrollbars;
    WANALYZER_RULERS_SETTINGS_DLL rulers;
    WANALYZER_WAVEFORM_SETTINGS_DLL wave;
    ADJ_LOGFONT_DLL font;
    uint16_t face[WAN_FACE_LEN];
} Settings;

enum { T_I16, T_I32, T_F32, T_U8 };
typedef struct Field { const char *name; size_t off; int type; } Field;
#define F(g, f, t) { #g "." #f, offsetof(Settings, g.f), t }

static const Field fields[] = {
    F(general, bAppearance3d, T_I16), F(general, nResolution, T_I32),
    F(general, fHorizontalZoomFactor, T_F32), F(general, fVerticalZoomFactor, T_F32),
    F(general, nPositionLineWidth, T_I16), F(general, nPositionLineDashStyle, T_I32),
    F(general, colorPositionLine, T_I32), F(general, bPlaybackLineVisible, T_I16),
    F(general, nPlaybackLineWidth, T_I16), F(general, nPlaybackLineDashStyle, T_I32),
    F(general, colorPlaybackLine, T_I32), F(general, nPositionLineHighCap, T_I32),
    F(general, nPositionLineLowCap, T_I32), F(general, nPositionLineDashCap, T_I32),
    F(general, nPositionLineTranspFactor, T_I16), F(general, nPlaybackLineHighCap, T_I32),
    F(general, nPlaybackLineLowCap, T_I32), F(general, nPlaybackLineDashCap, T_I32),
    F(general, nPlaybackLineTranspFactor, T_I16), F(general, bVerticalLinesOnTimeRuler, T_I16),
    F(general, bAutoRefresh, T_I16),
    F(scrollbars, nHeightInPixels, T_I16), F(scrollbars, nType, T_I32),
    F(scrollbars, nGraphicItemsMask, T_I32), F(scrollbars, bVisibleTop, T_I16),
    F(scrollbars, bVisibleBottom, T_I16), F(scrollbars, colorBackground, T_I32),
    F(scrollbars, colorThumb, T_I32), F(scrollbars, colorVisibleRange, T_I32),
    F(scrollbars, nVisibleRangeType, T_I32), F(scrollbars, nVisibleRangeTranspGlassFactor, T_I16),
    F(scrollbars, nVisibleRangeLinesWidth, T_I16), F(scrollbars, bEnabledDuringPlayback, T_I16),
    F(scrollbars, nTransparentGlassType, T_I32), F(scrollbars, nTransparentGlassPos3D, T_I16),
    F(scrollbars, bTransparentGlassInvert3D, T_I16),
    F(rulers, nAmplitudeScale, T_I32), F(rulers, bVisibleLeft, T_I16), F(rulers, bTicksLeft, T_I16),
    F(rulers, bVisibleRight, T_I16), F(rulers, bTicksRight, T_I16), F(rulers, bVisibleTop, T_I16),
    F(rulers, bTicksTop, T_I16), F(rulers, bVisibleBottom, T_I16), F(rulers, bTicksBottom, T_I16),
    F(rulers, colorBackground, T_I32), F(rulers, colorTicks, T_I32), F(rulers, colorText, T_I32),
    F(rulers, nTopRulerHeightInPix, T_I16), F(rulers, nBottomRulerHeightInPix, T_I16),
    F(rulers, nVertRulerWidthInPix, T_I16), F(rulers, fTimeTicksFrequencyInPix, T_F32),
    F(wave, nStereoVisualizationMode, T_I32), F(wave, colorWaveLinePeak, T_I32),
    F(wave, colorWaveLineCenter, T_I32), F(wave, nWaveLineIntensityFactor, T_I16),
    F(wave, colorWaveBackground, T_I32), F(wave, bUseHalfColorsForPeaks, T_I16),
    F(wave, nSelectionMode, T_I32), F(wave, colorWaveLineSelPeak, T_I32),
    F(wave, colorWaveLineSelCenter, T_I32), F(wave, colorWaveSelBackground, T_I32),
    F(wave, colorTransparentGlass, T_I32), F(wave, nTransparentGlassFactor, T_I16),
    F(wave, colorVolumeLevelLine, T_I32), F(wave, colorTimeLine, T_I32),
    F(wave, nTransparentGlassType, T_I32), F(wave, nTransparentGlassPos3D, T_I16),
    F(wave, bTransparentGlassInvert3D, T_I16), F(wave, bDrawLinesOverWave, T_I16),
    F(font, lfHeight, T_I32), F(font, lfWidth, T_I32), F(font, lfEscapement, T_I32),
    F(font, lfOrientation, T_I32), F(font, lfWeight, T_I32), F(font, lfItalic, T_U8),
    F(font, lfUnderline, T_U8), F(font, lfStrikeOut, T_U8), F(font, lfCharSet, T_U8),
    F(font, lfOutPrecision, T_U8), F(font, lfClipPrecision, T_U8), F(font, lfQuality, T_U8),
    F(font, lfPitchAndFamily, T_U8),
};
#define N_FIELDS ((int)(sizeof fields / sizeof fields[0]))
#define FACE_KEY "font.face"

/* ---- defaults: plain visible values (colours 0x00BBGGRR) that the demo's dialogs accept ---- */
void wan_settings_defaults(Analyzer *a)
{
    WANALYZER_GENERAL_SETTINGS_DLL g = {
        .bAppearance3d = 0, .nResolution = 0, .fHorizontalZoomFactor = 1.0f, .fVerticalZoomFactor = 1.0f,
        .nPositionLineWidth = 1, .colorPositionLine = 0x00FFFFFF,
        .bPlaybackLineVisible = 1, .nPlaybackLineWidth = 1, .colorPlaybackLine = 0x0000FFFF,
        .bVerticalLinesOnTimeRuler = 1, .bAutoRefresh = 1 };
    WANALYZER_SCROLLBARS_SETTINGS_DLL s = {
        .nHeightInPixels = 16, .nType = 0, .nGraphicItemsMask = MASK_VERTICAL_LINES | MASK_HORIZONTAL_LINES |
        MASK_WAVE_RANGE, .bVisibleTop = 1, .bVisibleBottom = 0, .colorBackground = 0x00404040,
        .colorThumb = 0x00A0A0A0, .colorVisibleRange = 0x00FFFFFF, .nVisibleRangeType = 0,
        .nVisibleRangeTranspGlassFactor = 50, .nVisibleRangeLinesWidth = 1, .bEnabledDuringPlayback = 1 };
    WANALYZER_RULERS_SETTINGS_DLL r = {
        .nAmplitudeScale = 0, .bVisibleLeft = 1, .bTicksLeft = 1, .bVisibleRight = 1, .bTicksRight = 1,
        .bVisibleTop = 1, .bTicksTop = 1, .bVisibleBottom = 1, .bTicksBottom = 1,
        .colorBackground = 0x00000000, .colorTicks = 0x00C0C0C0, .colorText = 0x00FFFFFF,
        .nTopRulerHeightInPix = 20, .nBottomRulerHeightInPix = 20, .nVertRulerWidthInPix = 40,
        .fTimeTicksFrequencyInPix = 50.0f };
    WANALYZER_WAVEFORM_SETTINGS_DLL w = {
        .nStereoVisualizationMode = 0, .colorWaveLinePeak = 0x0000FF00, .colorWaveLineCenter = 0x00008000,
        .nWaveLineIntensityFactor = 50, .colorWaveBackground = 0x00000000, .bUseHalfColorsForPeaks = 0,
        .nSelectionMode = 0, .colorWaveLineSelPeak = 0x00FFFFFF, .colorWaveLineSelCenter = 0x00C0C0C0,
        .colorWaveSelBackground = 0x00800000, .colorTransparentGlass = 0x00FFFFFF,
        .nTransparentGlassFactor = 50, .colorVolumeLevelLine = 0x00808080, .colorTimeLine = 0x00808080,
        .nTransparentGlassType = 0, .bDrawLinesOverWave = 1 };
    ADJ_LOGFONT_DLL f = { .lfHeight = -11, .lfWeight = 400 };
    static const char face[] = "Arial";

    a->general = g; a->scrollbars = s; a->rulers = r; a->wave = w; a->rulersFont = f;
    memset(a->rulersFace, 0, sizeof a->rulersFace);
    for (int i = 0; face[i]; i++) a->rulersFace[i] = (uint8_t)face[i];
}

static void settings_of(const Analyzer *a, Settings *s)
{
    s->general = a->general; s->scrollbars = a->scrollbars; s->rulers = a->rulers; s->wave = a->wave;
    s->font = a->rulersFont;
    memcpy(s->face, a->rulersFace, sizeof s->face);
}

static void settings_apply(Analyzer *a, const Settings *s)
{
    a->general = s->general; a->scrollbars = s->scrollbars; a->rulers = s->rulers; a->wave = s->wave;
    a->rulersFont = s->font;
    memcpy(a->rulersFace, s->face, sizeof a->rulersFace);
}

/* ---- the settings text ---- */
static char decimal_point(void)
{
    const char *p = localeconv()->decimal_point;
    return p && p[0] ? p[0] : '.';
}

/* Writes the text of s into out (NUL-terminated); returns its length. */
static int settings_text(const Settings *s, char *out, size_t cap)
{
    size_t n = 0;
    char dp = decimal_point();
    n += snprintf(out + n, cap - n, "%s\n", WAN_MAGIC);
    for (int i = 0; i < N_FIELDS && n < cap; i++) {
        const char *p = (const char *)s + fields[i].off;
        switch (fields[i].type) {
        case T_I16: n += snprintf(out + n, cap - n, "%s=%d\n", fields[i].name, *(const int16_t *)p); break;
        case T_I32: n += snprintf(out + n, cap - n, "%s=%d\n", fields[i].name, (int)*(const int32_t *)p); break;
        case T_U8:  n += snprintf(out + n, cap - n, "%s=%u\n", fields[i].name, *(const uint8_t *)p); break;
        case T_F32: {
            size_t start = n + strlen(fields[i].name) + 1;
            n += snprintf(out + n, cap - n, "%s=%.9g\n", fields[i].name, *(const float *)p);
            for (size_t k = start; k < n && k < cap; k++)     /* always '.', whatever the C locale */
                if (out[k] == dp) out[k] = '.';
            break;
        }
        }
    }
    if (n < cap) n += snprintf(out + n, cap - n, FACE_KEY "=");
    size_t len = wan_u16len(s->face);
    for (size_t i = 0; i < len && i < WAN_FACE_LEN && n < cap; i++) {
        uint16_t c = s->face[i];
        int plain = c > 0x20 && c < 0x7F && c != '\\';
        if (c == ' ' && i > 0 && i + 1 < len) plain = 1;   /* inner blanks as they are */
        n += plain ? snprintf(out + n, cap - n, "%c", (char)c) : snprintf(out + n, cap - n, "\\u%04X", c);
    }
    if (n < cap) n += snprintf(out + n, cap - n, "\n");
    return n < cap ? (int)n : -1;
}

static int parse_face(const char *v, uint16_t *face)
{
    uint16_t tmp[WAN_FACE_LEN] = { 0 };
    int n = 0;
    while (*v) {
        unsigned c;
        if (n >= WAN_FACE_LEN - 1) return 0;
        if (*v == '\\') {
            if (v[1] != 'u') return 0;
            c = 0;
            for (int k = 2; k < 6; k++) {
                int d = wan_hexval(v[k]);
                if (d < 0) return 0;
                c = c * 16 + (unsigned)d;
            }
            if (c == 0) return 0;
            v += 6;
        } else {
            c = (unsigned char)*v++;
            if (c < 0x20 || c >= 0x7F) return 0;
        }
        tmp[n++] = (uint16_t)c;
    }
    memcpy(face, tmp, sizeof tmp);
    return 1;
}

static int parse_value(const Field *f, const char *v, Settings *s)
{
    char *p = (char *)s + f->off, *end;
    if (!*v) return 0;
    if (f->type == T_F32) {
        char buf[64];
        if (strlen(v) >= sizeof buf) return 0;
        strcpy(buf, v);
        char dp = decimal_point();
        for (char *c = buf; *c; c++) if (*c == '.') *c = dp;
        float x = strtof(buf, &end);
        if (*end) return 0;
        *(float *)p = x;
        return 1;
    }
    errno = 0;
    long x = strtol(v, &end, 10);
    if (*end || errno) return 0;
    switch (f->type) {
    case T_I16: if (x < INT16_MIN || x > INT16_MAX) return 0; *(int16_t *)p = (int16_t)x; break;
    case T_I32: if (x < INT32_MIN || x > INT32_MAX) return 0; *(int32_t *)p = (int32_t)x; break;
    case T_U8:  if (x < 0 || x > 255) return 0; *(uint8_t *)p = (uint8_t)x; break;
    }
    return 1;
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t' || *s == '\r') s++;
    char *e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r')) *--e = 0;
    return s;
}

/* Parses len bytes of settings text (stops at a NUL) into *out; every field must be present. */
static int settings_parse(const char *text, size_t len, Settings *out)
{
    char *buf = malloc(len + 1);
    if (!buf) return 0;
    memcpy(buf, text, len);
    buf[len] = 0;
    Settings s;
    memset(&s, 0, sizeof s);
    char seen[N_FIELDS + 1] = { 0 };   /* [N_FIELDS] is the face */
    int magic = 0, ok = 1;
    for (char *line = buf, *next; ok && line; line = next) {
        next = strchr(line, '\n');
        if (next) *next++ = 0;
        line = trim(line);
        if (!*line) continue;
        if (!magic) { ok = magic = strcmp(line, WAN_MAGIC) == 0; continue; }
        char *eq = strchr(line, '=');
        if (!eq) { ok = 0; break; }
        *eq = 0;
        char *key = trim(line), *val = trim(eq + 1);
        if (strcmp(key, FACE_KEY) == 0) {
            ok = parse_face(val, s.face);
            seen[N_FIELDS] = 1;
            continue;
        }
        int i = 0;
        while (i < N_FIELDS && strcmp(fields[i].name, key) != 0) i++;
        if (i == N_FIELDS || !parse_value(&fields[i], val, &s)) { ok = 0; break; }
        seen[i] = 1;
    }
    free(buf);
    if (!ok || !magic || memchr(seen, 0, sizeof seen)) return 0;
    *out = s;
    return 1;
}

/* Parses the text and applies it to the analyzer; bad text leaves the settings unchanged. */
static short load_text(int id, const char *text, size_t len)
{
    Analyzer *a = wan_get(id);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    Settings s;
    if (!text || !settings_parse(text, len, &s)) return wan_fail(ERR_WAN_UNSUPPORTED_FORMAT);
    settings_apply(a, &s);
    return ERR_WAN_NOERROR;
}

/* Reads a whole file (NUL-terminated, malloc'ed); NULL and the last error set on failure. */
static char *read_file(const char *path, size_t *len)
{
    long n;
    char *data = (char *)wan_read_file(path, &n);
    if (!data) { wan_set_error(ERR_WAN_FILE_NOT_FOUND); return NULL; }
    if (n > WAN_TEXT_MAX) { free(data); wan_set_error(ERR_WAN_UNSUPPORTED_FORMAT); return NULL; }
    *len = (size_t)n;
    return data;
}

static short save_file(Analyzer *a, const char *path)
{
    Settings s;
    char text[WAN_TEXT_MAX];
    settings_of(a, &s);
    int n = settings_text(&s, text, sizeof text);
    FILE *f = path && n >= 0 ? fopen(path, "wb") : NULL;
    if (!f) return wan_fail(ERR_WAN_WRITE_FAILED);
    int ok = fwrite(text, 1, (size_t)n, f) == (size_t)n;
    if (fclose(f) != 0) ok = 0;
    return ok ? ERR_WAN_NOERROR : wan_fail(ERR_WAN_WRITE_FAILED);
}

/* Writes the settings text into an ANSI buffer, then spaces up to its capacity. */
static int fill_buffer(const Settings *s, char *buf, int len)
{
    char text[WAN_TEXT_MAX];
    int n = settings_text(s, text, sizeof text);
    if (!buf || n < 0 || n > len) { wan_set_error(ERR_WAN_BUFFER_TOO_SMALL); return 0; }
    memcpy(buf, text, (size_t)n);
    memset(buf + n, ' ', (size_t)(len - n));
    return 1;
}

/* ---- the groups ---- */
#define GETSET(Name, T, member)                                                               \
    WAN_API short wanWaveformAnalyzerGet##Name(int id, T *config)                             \
    {                                                                                         \
        Analyzer *a = wan_get(id);                                                            \
        if (!a) return ERR_WAN_INVALID_ANALYZER;                                              \
        if (!config) return wan_fail(ERR_WAN_INVALID_PARAMETER);                              \
        *config = a->member;                                                                  \
        return ERR_WAN_NOERROR;                                                               \
    }                                                                                         \
    WAN_API short wanWaveformAnalyzerSet##Name(int id, T *config)                             \
    {                                                                                         \
        Analyzer *a = wan_get(id);                                                            \
        if (!a) return ERR_WAN_INVALID_ANALYZER;                                              \
        if (!config) return wan_fail(ERR_WAN_INVALID_PARAMETER);                              \
        a->member = *config;                                                                  \
        return ERR_WAN_NOERROR;                                                               \
    }

GETSET(GeneralSettings, WANALYZER_GENERAL_SETTINGS_DLL, general)
GETSET(ScrollbarsSettings, WANALYZER_SCROLLBARS_SETTINGS_DLL, scrollbars)
GETSET(WaveSettings, WANALYZER_WAVEFORM_SETTINGS_DLL, wave)

/* The face name goes out as UTF-16 followed by spaces up to the capacity (the control trims
 * spaces, not NULs); *lenBuffer: capacity in, characters of the name out. */
WAN_API short wanWaveformAnalyzerGetRulersSettings(int nAnalyzerUniqueId, WANALYZER_RULERS_SETTINGS_DLL *config,
                                                   ADJ_LOGFONT_DLL *logfont, uint16_t *pBuffer, int *lenBuffer)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!config || !logfont || !pBuffer || !lenBuffer) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    int n = (int)wan_u16len(a->rulersFace);
    if (*lenBuffer < n) return wan_fail(ERR_WAN_BUFFER_TOO_SMALL);
    *config = a->rulers;
    *logfont = a->rulersFont;
    for (int i = 0; i < *lenBuffer; i++) pBuffer[i] = i < n ? a->rulersFace[i] : ' ';
    *lenBuffer = n;
    return ERR_WAN_NOERROR;
}

/* hFont is not a font handle on this host (DESIGN.md): the rulers font stays as it was. */
WAN_API short wanWaveformAnalyzerSetRulersSettings(int nAnalyzerUniqueId, WANALYZER_RULERS_SETTINGS_DLL *config,
                                                   int hFont)
{
    (void)hFont;
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (!config) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    a->rulers = *config;
    return ERR_WAN_NOERROR;
}

/* ---- storage ---- */
WAN_API short wanWaveformAnalyzerSaveSettings(int nAnalyzerUniqueId, const char *szPathname)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    return save_file(a, szPathname);
}

WAN_API short wanWaveformAnalyzerLoadSettings(int nAnalyzerUniqueId, const char *szPathname)
{
    if (!wan_get(nAnalyzerUniqueId)) return ERR_WAN_INVALID_ANALYZER;
    size_t len;
    char *text = read_file(szPathname, &len);
    if (!text) return (short)wanGetLastError();
    short r = load_text(nAnalyzerUniqueId, text, len);
    free(text);
    return r;
}

WAN_API short wanWaveformAnalyzerLoadSettingsFromBuffer(int nAnalyzerUniqueId, unsigned char *pBuffer, int lenBuffer)
{
    if (!wan_get(nAnalyzerUniqueId)) return ERR_WAN_INVALID_ANALYZER;
    if (!pBuffer || lenBuffer <= 0 || lenBuffer > WAN_TEXT_MAX) return wan_fail(ERR_WAN_UNSUPPORTED_FORMAT);
    return load_text(nAnalyzerUniqueId, (const char *)pBuffer, (size_t)lenBuffer);
}

WAN_API short wanWaveformAnalyzerLoadSettingsFromString(int nAnalyzerUniqueId, const char *szSettings)
{
    return load_text(nAnalyzerUniqueId, szSettings, szSettings ? strlen(szSettings) : 0);
}

WAN_API short wanWaveformAnalyzerResetSettings(int nAnalyzerUniqueId)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    wan_settings_defaults(a);
    return ERR_WAN_NOERROR;
}

/* ---- visual editor and templates ---- */
/* No editing window on this host: the current settings come back as if confirmed unchanged. */
WAN_API int wanStartEditor(int nAnalyzerUniqueId, char *pBuffer, int lenBuffer, int nWidthInPixels,
                           int nHeightInPixels, int bFromActiveX)
{
    (void)nWidthInPixels; (void)nHeightInPixels; (void)bFromActiveX;
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return 0;
    Settings s;
    settings_of(a, &s);
    return fill_buffer(&s, pBuffer, lenBuffer);
}

/* Reads a settings file into the buffer (as settings text); the analyzer keeps its settings. */
WAN_API int wanLoadTemplate(int nAnalyzerUniqueId, const char *strFilename, char *pBuffer, int lenBuffer)
{
    if (!wan_get(nAnalyzerUniqueId)) return 0;
    size_t len;
    char *text = read_file(strFilename, &len);
    if (!text) return 0;
    Settings s;
    int ok = settings_parse(text, len, &s);
    free(text);
    if (!ok) { wan_set_error(ERR_WAN_UNSUPPORTED_FORMAT); return 0; }
    return fill_buffer(&s, pBuffer, lenBuffer);
}

WAN_API int wanSaveTemplate(int nAnalyzerUniqueId, const char *strFilename)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return 0;
    return save_file(a, strFilename) == ERR_WAN_NOERROR;
}
