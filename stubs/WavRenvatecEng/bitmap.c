/* bitmap.c - waveform bitmaps of the engine stand-in (engine.c says what the stand-in is): the waveform
 * of a range rendered as a 24-bit BMP, written to a file or kept in memory under a handle of the
 * stand-in's own (wan_bitmap_new / wan_bitmap_get, also used for buddy pictures and back pictures). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "wan.h"

/* ---- in-memory bitmaps: handle = index + 1 ---- */

typedef struct { unsigned char *data; int len; } Bitmap;
static Bitmap *bitmaps;
static int nBitmaps, capBitmaps;

int wan_bitmap_new(const unsigned char *bytes, int len)
{
    if (!bytes || len <= 0)
        return 0;
    if (nBitmaps == capBitmaps) {
        int cap = capBitmaps ? capBitmaps * 2 : 16;
        Bitmap *p = realloc(bitmaps, cap * sizeof(Bitmap));
        if (!p)
            return 0;
        bitmaps = p;
        capBitmaps = cap;
    }
    unsigned char *copy = malloc(len);
    if (!copy)
        return 0;
    memcpy(copy, bytes, len);
    bitmaps[nBitmaps].data = copy;
    bitmaps[nBitmaps].len = len;
    return ++nBitmaps;
}

const unsigned char *wan_bitmap_get(int handle, int *len)
{
    if (handle < 1 || handle > nBitmaps)
        return NULL;
    if (len)
        *len = bitmaps[handle - 1].len;
    return bitmaps[handle - 1].data;
}

/* ---- rendering ---- */

static void put32(unsigned char *p, uint32_t v)
{
    p[0] = (unsigned char)v; p[1] = (unsigned char)(v >> 8); p[2] = (unsigned char)(v >> 16); p[3] = (unsigned char)(v >> 24);
}

/* The row (0 = top) of a 16-bit sample value: +32767 at the top, -32768 at the bottom. */
static int row_of(int v, int h)
{
    return (int)(((long long)(32767 - v) * (h - 1) + 32767) / 65535);
}

/* The min/max of peak block i for the waveform type (mixed: the mean of the two channels). */
static void peak_of(const Sound *s, int i, int type, int *lo, int *hi)
{
    int r = s->channels > 1 && s->peakMin[1] && s->peakMax[1];
    if (type == WAVEFORM_MIXED && r) {
        *lo = (s->peakMin[0][i] + s->peakMin[1][i]) / 2;
        *hi = (s->peakMax[0][i] + s->peakMax[1][i]) / 2;
    } else {
        int ch = type == WAVEFORM_RIGHT && r ? 1 : 0;
        *lo = s->peakMin[ch][i];
        *hi = s->peakMax[ch][i];
    }
}

/* Renders [start, end] ms as a w x h 24-bit BMP file image (malloc'ed into *out). */
static short render(Analyzer *a, int start, int end, int w, int h, int type, unsigned char **out, int *outLen)
{
    const Sound *s = &a->sound;
    if (!a->hasSound || s->nPeaks <= 0 || !s->peakMin[0] || !s->peakMax[0])
        return wan_fail(ERR_WAN_NO_SOUND);
    if (start < 0 || start >= end || end > s->durationMs || w <= 0 || h <= 0 || w > 16384 || h > 16384
        || type < WAVEFORM_LEFT || type > WAVEFORM_MIXED)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);

    /* colours 0x00BBGGRR; -1 (empty) background → white; an empty peak colour → the inverse */
    int32_t back = a->wave.colorWaveBackground, peak = a->wave.colorWaveLinePeak;
    if (back == -1)
        back = 0xFFFFFF;
    back &= 0xFFFFFF;
    if (peak == -1)
        peak = back ^ 0xFFFFFF;
    peak &= 0xFFFFFF;

    int stride = (w * 3 + 3) & ~3, size = 54 + stride * h;
    unsigned char *bmp = calloc(1, size);
    if (!bmp)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    bmp[0] = 'B'; bmp[1] = 'M';
    put32(bmp + 2, size); put32(bmp + 10, 54); put32(bmp + 14, 40);
    put32(bmp + 18, w); put32(bmp + 22, h);
    bmp[26] = 1; bmp[28] = 24;                      /* planes, bits per pixel; BI_RGB */
    put32(bmp + 34, stride * h); put32(bmp + 38, 2835); put32(bmp + 42, 2835);

    long long span = end - start;
    for (int x = 0; x < w; x++) {
        /* the peak blocks that overlap the column's time span */
        long long t0 = start + span * x / w, t1 = start + span * (x + 1) / w;
        if (t1 <= t0)
            t1 = t0 + 1;
        int i0 = (int)(t0 / WAN_PEAK_BLOCK_MS), i1 = (int)((t1 - 1) / WAN_PEAK_BLOCK_MS);
        if (i1 >= s->nPeaks)
            i1 = s->nPeaks - 1;
        int lo = 32767, hi = -32768;
        for (int i = i0; i <= i1; i++) {
            int l, u;
            peak_of(s, i, type, &l, &u);
            if (l < lo) lo = l;
            if (u > hi) hi = u;
        }
        int top = i0 <= i1 ? row_of(hi, h) : h, bottom = i0 <= i1 ? row_of(lo, h) : -1;
        for (int y = 0; y < h; y++) {
            int32_t c = y >= top && y <= bottom ? peak : back;
            unsigned char *p = bmp + 54 + (size_t)(h - 1 - y) * stride + x * 3;   /* bottom-up rows */
            p[0] = (unsigned char)(c >> 16); p[1] = (unsigned char)(c >> 8); p[2] = (unsigned char)c;
        }
    }
    *out = bmp;
    *outLen = size;
    return 0;
}

/* Renders into the file, or into memory (a->lastBitmap) for an empty file name. */
static short create(int id, int start, int end, int w, int h, short type, const char *path, short format)
{
    Analyzer *a = wan_get(id);
    if (!a)
        return (short)wanGetLastError();
    if (format != GRAPHIC_FORMAT_BMP)
        return wan_fail(ERR_WAN_UNSUPPORTED_FORMAT);
    unsigned char *bmp = NULL;
    int len = 0;
    short r = render(a, start, end, w, h, type, &bmp, &len);
    if (r)
        return r;
    if (!path || !*path) {
        int handle = wan_bitmap_new(bmp, len);
        free(bmp);
        if (!handle)
            return wan_fail(ERR_WAN_INVALID_PARAMETER);
        a->lastBitmap = handle;
        return 0;
    }
    FILE *f = fopen(path, "wb");
    int ok = f && fwrite(bmp, 1, len, f) == (size_t)len;
    if (f && fclose(f) != 0)
        ok = 0;
    free(bmp);
    return ok ? 0 : wan_fail(ERR_WAN_WRITE_FAILED);
}

WAN_API short wanCreateSoundWaveformOnSizedBitmap(int id, int start, int end, int w, int h, short type,
                                                  const char *path)
{
    return create(id, start, end, w, h, type, path, GRAPHIC_FORMAT_BMP);
}

WAN_API short wanCreateSoundWaveformOnSizedBitmap2(int id, int start, int end, int w, int h, short type,
                                                   const char *path, short format, int formatParam)
{
    (void)formatParam;                              /* no BMP option */
    return create(id, start, end, w, h, type, path, format);
}

WAN_API int wanGetSoundWaveformBitmap(int id)
{
    Analyzer *a = wan_get(id);
    if (!a)
        return 0;
    if (!a->lastBitmap)
        wan_set_error(ERR_WAN_INVALID_PARAMETER);
    return a->lastBitmap;
}
