/* core.c - analyzers, the last error and the notifications posted to the control's window
 * (part of the engine stand-in, see engine.c). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include "wan.h"

static Analyzer *table[WAN_MAX_ANALYZERS + 1];  /* by id; [0] unused */
static int lastError;

void wan_set_error(int code) { lastError = code; }

short wan_fail(int code)
{
    lastError = code;
    return (short)code;
}

WAN_API int wanGetLastError(void) { return lastError; }

Analyzer *wan_get(int id)
{
    if (id < 1 || id > WAN_MAX_ANALYZERS || !table[id]) {
        wan_set_error(ERR_WAN_INVALID_ANALYZER);
        return NULL;
    }
    return table[id];
}

Analyzer *wan_get_sound(int id)
{
    Analyzer *a = wan_get(id);
    if (a && !a->hasSound) {
        wan_set_error(ERR_WAN_NO_SOUND);
        return NULL;
    }
    return a;
}

Analyzer *wan_find_by_window(int hWnd)
{
    for (int i = 1; i <= WAN_MAX_ANALYZERS; i++)
        if (table[i] && table[i]->hWnd == hWnd)
            return table[i];
    return NULL;
}

size_t wan_u16len(const uint16_t *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    return n;
}

uint16_t *wan_u16dup(const uint16_t *s)
{
    size_t n = wan_u16len(s);
    uint16_t *d = malloc((n + 1) * sizeof *d);
    if (!d) return NULL;
    if (n) memcpy(d, s, n * sizeof *d);
    d[n] = 0;
    return d;
}

int wan_hexval(char c)
{
    return c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'f' ? c - 'a' + 10 : c >= 'A' && c <= 'F' ? c - 'A' + 10 : -1;
}

/* A whole file into memory, with a NUL after its bytes; NULL when it cannot be read. */
unsigned char *wan_read_file(const char *path, long *len)
{
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (!f) return NULL;
    unsigned char *buf = NULL;
    long n = -1;
    if (fseek(f, 0, SEEK_END) == 0 && (n = ftell(f)) >= 0 && fseek(f, 0, SEEK_SET) == 0) {
        buf = malloc(n + 1);
        if (buf && fread(buf, 1, n, f) != (size_t)n) { free(buf); buf = NULL; }
    }
    fclose(f);
    if (buf) { buf[n] = 0; *len = n; }
    return buf;
}

/* ---- notifications: an X11 ClientMessage that Mono's WinForms driver turns into a posted message ---- */
static Display *display;
static int displayTried;
static Atom postAtom;
static XErrorHandler previousHandler;

/* A window that is already gone gives BadWindow on our connection: ignore it, pass the rest on. */
static int on_x_error(Display *d, XErrorEvent *e)
{
    if (d == display) return 0;
    return previousHandler ? previousHandler(d, e) : 0;
}

void wan_post(Analyzer *a, int msg, long wParam, long lParam)
{
    if (!a || !a->hWnd) return;
    if (!displayTried) {
        displayTried = 1;
        display = XOpenDisplay(NULL);
        if (display) {
            postAtom = XInternAtom(display, "_SWF_PostMessageAtom", False);
            previousHandler = XSetErrorHandler(on_x_error);
        }
    }
    if (!display) return;
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.display = display;
    ev.xclient.window = (Window)(unsigned int)a->hWnd;
    ev.xclient.message_type = postAtom;
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)(unsigned int)a->hWnd;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = wParam;
    ev.xclient.data.l[3] = lParam;
    XSendEvent(display, ev.xclient.window, False, NoEventMask, &ev);
    XFlush(display);
    XPending(display);                 /* reads back any error, so none piles up */
}

/* ---- analyzer lifetime ---- */
WAN_API short wanWaveformAnalyzerCreateDotNet(int hWndControl, int dwX, int dwY, int dwWidth, int dwHeight,
                                              int colorBackGround, int *nAnalyzerUniqueId)
{
    if (!nAnalyzerUniqueId || dwWidth < 0 || dwHeight < 0) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    int id = 1;
    while (id <= WAN_MAX_ANALYZERS && table[id]) id++;
    if (id > WAN_MAX_ANALYZERS) return wan_fail(ERR_WAN_INVALID_ANALYZER);
    Analyzer *a = calloc(1, sizeof *a);
    if (!a) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    a->id = id;
    a->hWnd = hWndControl;
    a->x = dwX; a->y = dwY; a->width = dwWidth; a->height = dwHeight;
    a->colorBack = colorBackGround;
    a->visible = 1;
    a->rangeStart = a->rangeEnd = -1;
    a->autoAnalysis = 1;
    a->selEnabled = 1;
    a->bitmapMask = MASK_VERTICAL_LINES | MASK_HORIZONTAL_LINES | MASK_WAVE_RANGE;
    wan_settings_defaults(a);
    table[id] = a;
    *nAnalyzerUniqueId = id;
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerMove(int nAnalyzerUniqueId, int dwX, int dwY, int dwWidth, int dwHeight)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    if (dwWidth < 0 || dwHeight < 0) return wan_fail(ERR_WAN_INVALID_PARAMETER);
    int widthChanged = dwWidth != a->width;
    a->x = dwX; a->y = dwY; a->width = dwWidth; a->height = dwHeight;
    if (widthChanged && a->hasSound)
        wan_post(a, UM_WAVEANALYZER_WIDTH, a->id, 0);
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerShow(int nAnalyzerUniqueId, int bShow)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    a->visible = bShow != 0;
    return ERR_WAN_NOERROR;
}

WAN_API short wanWaveformAnalyzerDestroy(int nAnalyzerUniqueId)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    table[a->id] = NULL;
    wan_sound_free(&a->sound);
    wan_items_free(a);
    free(a->lastPath);
    free(a->extData);
    free(a->backPicturePath);
    free(a);
    return ERR_WAN_NOERROR;
}

/* Nothing is drawn (no renderer): a refresh reports its paint as done. */
WAN_API short wanWaveformAnalyzerRefresh(int nAnalyzerUniqueId)
{
    Analyzer *a = wan_get(nAnalyzerUniqueId);
    if (!a) return ERR_WAN_INVALID_ANALYZER;
    wan_post(a, UM_WAVEANALYZER_PAINT_DONE, a->id, a->hWnd);
    return ERR_WAN_NOERROR;
}

/* Design-time drawing: arguments are checked, nothing is drawn. */
WAN_API void wanDrawDesignTime(int nAnalyzerUniqueId, int hDC, int nWidthInPixels, int nHeightInPixels)
{
    if (!wan_get(nAnalyzerUniqueId)) return;
    if (!hDC || nWidthInPixels < 0 || nHeightInPixels < 0) wan_set_error(ERR_WAN_INVALID_PARAMETER);
}

WAN_API void wanDrawDesignTimeCtrlBackground(int nIndex, int hDC, int nWidthInPixels, int nHeightInPixels)
{
    if (nIndex < 0 || !hDC || nWidthInPixels < 0 || nHeightInPixels < 0) wan_set_error(ERR_WAN_INVALID_PARAMETER);
}
