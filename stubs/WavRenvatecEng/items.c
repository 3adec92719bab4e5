/* items.c - graphic items of the engine stand-in (engine.c says what the stand-in is): vertical lines,
 * horizontal lines and wave ranges with their names, descriptions, settings, buddy pictures and buddy
 * texts, and the stand-in's own items file (text). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "wan.h"

/* ---- items ---- */

static void item_free(Item *it)
{
    free(it->name); free(it->desc); free(it->text); free(it->picture);
}

void wan_items_free(Analyzer *a)
{
    for (int i = 0; i < a->nItems; i++)
        item_free(&a->items[i]);
    free(a->items);
    a->items = NULL;
    a->nItems = a->capItems = 0;
}

static Item *find_item(Analyzer *a, short id)
{
    for (int i = 0; i < a->nItems; i++)
        if (a->items[i].id == id)
            return &a->items[i];
    return NULL;
}

Item *wan_item_get(Analyzer *a, short id)
{
    Item *it = find_item(a, id);
    if (!it)
        wan_set_error(ERR_WAN_INVALID_GRAPHIC_ITEM);
    return it;
}

/* The analyzer and the item, or NULL with the last error set. */
static Item *get(int id, short itemId, Analyzer **pa)
{
    Analyzer *a = wan_get(id);
    if (pa)
        *pa = a;
    return a ? wan_item_get(a, itemId) : NULL;
}

/* Same, and the item must be of the given type. */
static Item *get_typed(int id, short itemId, int type)
{
    Item *it = get(id, itemId, NULL);
    if (it && it->type != type) {
        wan_set_error(ERR_WAN_INVALID_GRAPHIC_ITEM);
        return NULL;
    }
    return it;
}

static int pos_ok(Analyzer *a, int begin, int end)
{
    if (begin < 0 || begin > end)
        return 0;
    return !(a->hasSound && end > a->sound.durationMs);
}

/* A new id: one above the highest in use, else the lowest free one; 0 when all are taken. */
static short new_id(Analyzer *a)
{
    int max = 0;
    for (int i = 0; i < a->nItems; i++)
        if (a->items[i].id > max)
            max = a->items[i].id;
    if (max < 32767)
        return (short)(max + 1);
    for (int id = 1; id <= 32767; id++)
        if (!find_item(a, (short)id))
            return (short)id;
    return 0;
}

/* Appends an item with the given fields; returns it, or NULL with the last error set. */
static Item *item_add(int id, int type, const uint16_t *name, const uint16_t *desc, int begin, int end,
                      const void *settings)
{
    Analyzer *a = wan_get(id);
    if (!a)
        return NULL;
    if (!settings || !pos_ok(a, begin, end)) {
        wan_set_error(ERR_WAN_INVALID_PARAMETER);
        return NULL;
    }
    short itemId = new_id(a);
    if (!itemId) {
        wan_set_error(ERR_WAN_INVALID_PARAMETER);
        return NULL;
    }
    if (a->nItems == a->capItems) {
        int cap = a->capItems ? a->capItems * 2 : 8;
        Item *p = realloc(a->items, cap * sizeof(Item));
        if (!p) {
            wan_set_error(ERR_WAN_INVALID_PARAMETER);
            return NULL;
        }
        a->items = p;
        a->capItems = cap;
    }
    Item *it = &a->items[a->nItems++];
    memset(it, 0, sizeof *it);
    it->id = itemId;
    it->type = (short)type;
    it->begin = begin;
    it->end = end;
    it->visible = 1;
    it->name = wan_u16dup(name);
    it->desc = wan_u16dup(desc);
    return it;
}

WAN_API short wanWaveformAnalyzerGraphicItemVerticalLineAddEx(int id, const uint16_t *name, const uint16_t *desc,
                                                             int pos, WANALYZER_VERTICAL_LINE_DLL *s)
{
    Item *it = item_add(id, ITEM_VERTICAL_LINE, name, desc, pos, pos, s);
    if (!it)
        return 0;
    it->vline = *s;
    return it->id;
}

WAN_API short wanWaveformAnalyzerGraphicItemHorizontalLineAddEx(int id, const uint16_t *name, const uint16_t *desc,
                                                               int begin, int end, WANALYZER_HORIZONTAL_LINE_DLL *s)
{
    Item *it = item_add(id, ITEM_HORIZONTAL_LINE, name, desc, begin, end,
                        s && s->nVertPosInPerc >= 0 && s->nVertPosInPerc <= 100 ? s : NULL);
    if (!it)
        return 0;
    it->hline = *s;
    it->vertPos = s->nVertPosInPerc;
    return it->id;
}

WAN_API short wanWaveformAnalyzerGraphicItemWaveRangeAddEx(int id, const uint16_t *name, const uint16_t *desc,
                                                          int begin, int end, WANALYZER_WAVE_RANGE_DLL *s)
{
    Item *it = item_add(id, ITEM_WAVE_RANGE, name, desc, begin, end, s);
    if (!it)
        return 0;
    it->range = *s;
    return it->id;
}

/* ---- settings structs of each type ---- */

#define SET_GET_PARAMS(Name, Type, TypeId, field, check, extra)                                       \
WAN_API short wanWaveformAnalyzerGraphicItem##Name##SetParamsEx(int id, short itemId, Type *s)        \
{                                                                                                     \
    Item *it = get_typed(id, itemId, TypeId);                                                        \
    if (!it)                                                                                          \
        return (short)wanGetLastError();                                                              \
    if (!s || !(check))                                                                               \
        return wan_fail(ERR_WAN_INVALID_PARAMETER);                                                   \
    it->field = *s;                                                                                   \
    extra                                                                                             \
    return 0;                                                                                         \
}                                                                                                     \
WAN_API short wanWaveformAnalyzerGraphicItem##Name##GetParamsEx(int id, short itemId, Type *s)        \
{                                                                                                     \
    Item *it = get_typed(id, itemId, TypeId);                                                        \
    if (!it)                                                                                          \
        return (short)wanGetLastError();                                                              \
    if (!s)                                                                                           \
        return wan_fail(ERR_WAN_INVALID_PARAMETER);                                                   \
    *s = it->field;                                                                                   \
    return 0;                                                                                         \
}

SET_GET_PARAMS(VerticalLine, WANALYZER_VERTICAL_LINE_DLL, ITEM_VERTICAL_LINE, vline, 1, )
SET_GET_PARAMS(HorizontalLine, WANALYZER_HORIZONTAL_LINE_DLL, ITEM_HORIZONTAL_LINE, hline,
               s->nVertPosInPerc >= 0 && s->nVertPosInPerc <= 100, it->vertPos = s->nVertPosInPerc;)
SET_GET_PARAMS(WaveRange, WANALYZER_WAVE_RANGE_DLL, ITEM_WAVE_RANGE, range, 1, )

/* ---- removal, positions, visibility, type ---- */

static void remove_at(Analyzer *a, int i)
{
    item_free(&a->items[i]);
    memmove(&a->items[i], &a->items[i + 1], (a->nItems - i - 1) * sizeof(Item));
    a->nItems--;
}

WAN_API short wanWaveformAnalyzerGraphicItemRemove(int id, short itemId)
{
    Analyzer *a;
    Item *it = get(id, itemId, &a);
    if (!it)
        return (short)wanGetLastError();
    remove_at(a, (int)(it - a->items));
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemPositionGet(int id, short itemId, int *begin, int *end)
{
    Item *it = get(id, itemId, NULL);
    if (!it)
        return (short)wanGetLastError();
    if (begin)
        *begin = it->begin;
    if (end)
        *end = it->end;
    return 0;
}

/* Posts the "moved by code" notification of a line item. */
static void post_moved(Analyzer *a, Item *it)
{
    int msg = it->type == ITEM_VERTICAL_LINE ? UM_WAVEANALYZER_LINE_MOVED : UM_WAVEANALYZER_HORZLINE_MOVED;
    if (it->type != ITEM_WAVE_RANGE)
        wan_post(a, msg, a->id, 0x00010000L | (uint16_t)it->id);
}

WAN_API short wanWaveformAnalyzerGraphicItemPositionSet(int id, short itemId, int begin, int end)
{
    Analyzer *a;
    Item *it = get(id, itemId, &a);
    if (!it)
        return (short)wanGetLastError();
    if (it->type == ITEM_VERTICAL_LINE)
        end = begin;
    if (!pos_ok(a, begin, end))
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    it->begin = begin;
    it->end = end;
    post_moved(a, it);
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemVertPositionGet(int id, short itemId, int *pos)
{
    Item *it = get_typed(id, itemId, ITEM_HORIZONTAL_LINE);
    if (!it)
        return (short)wanGetLastError();
    if (pos)
        *pos = it->vertPos;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemVertPositionSet(int id, short itemId, int pos)
{
    Analyzer *a;
    Item *it = get(id, itemId, &a);
    if (!it)
        return (short)wanGetLastError();
    if (it->type != ITEM_HORIZONTAL_LINE)
        return wan_fail(ERR_WAN_INVALID_GRAPHIC_ITEM);
    if (pos < 0 || pos > 100)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    it->vertPos = pos;
    it->hline.nVertPosInPerc = (int16_t)pos;
    post_moved(a, it);
    return 0;
}

WAN_API short wanWaveformAnalyzerVerticalLineGetPosition(int id, short itemId, int *pos)
{
    Item *it = get_typed(id, itemId, ITEM_VERTICAL_LINE);
    if (!it)
        return (short)wanGetLastError();
    if (pos)
        *pos = it->begin;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemShow(int id, short itemId, int show)
{
    Item *it = get(id, itemId, NULL);
    if (!it)
        return (short)wanGetLastError();
    it->visible = show != 0;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemGetType(int id, short itemId, short *type)
{
    Item *it = get(id, itemId, NULL);
    if (!it)
        return (short)wanGetLastError();
    if (type)
        *type = it->type;
    return 0;
}

/* ---- by type ---- */

static Analyzer *get_for_type(int id, short type)
{
    Analyzer *a = wan_get(id);
    if (a && (type < ITEM_VERTICAL_LINE || type > ITEM_WAVE_RANGE)) {
        wan_set_error(ERR_WAN_INVALID_PARAMETER);
        return NULL;
    }
    return a;
}

WAN_API short wanWaveformAnalyzerGraphicItemsCountGet(int id, short type, short *count)
{
    Analyzer *a = get_for_type(id, type);
    if (!a)
        return (short)wanGetLastError();
    short n = 0;
    for (int i = 0; i < a->nItems; i++)
        n += a->items[i].type == type;
    if (count)
        *count = n;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemUniqueIdGet(int id, short type, short index, short *itemId)
{
    Analyzer *a = get_for_type(id, type);
    if (!a)
        return (short)wanGetLastError();
    for (int i = 0, k = 0; i < a->nItems; i++)
        if (a->items[i].type == type && k++ == index) {
            if (itemId)
                *itemId = a->items[i].id;
            return 0;
        }
    return wan_fail(ERR_WAN_INVALID_PARAMETER);
}

WAN_API short wanWaveformAnalyzerGraphicItemsTypeShow(int id, short type, int show)
{
    Analyzer *a = get_for_type(id, type);
    if (!a)
        return (short)wanGetLastError();
    for (int i = 0; i < a->nItems; i++)
        if (a->items[i].type == type)
            a->items[i].visible = show != 0;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemsTypeRemove(int id, short type)
{
    Analyzer *a = get_for_type(id, type);
    if (!a)
        return (short)wanGetLastError();
    for (int i = a->nItems - 1; i >= 0; i--)
        if (a->items[i].type == type)
            remove_at(a, i);
    return 0;
}

WAN_API short wanWaveformAnalyzerEnableGraphicItemsMouseMove(int id, int mask, int enable)
{
    Analyzer *a = wan_get(id);
    if (!a)
        return (short)wanGetLastError();
    if (mask & ~(MASK_VERTICAL_LINES | MASK_HORIZONTAL_LINES | MASK_WAVE_RANGE))
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    a->mouseMoveMask = enable ? (a->mouseMoveMask | mask) : (a->mouseMoveMask & ~mask);
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemsMaskSet(int id, int mask)
{
    Analyzer *a = wan_get(id);
    if (!a)
        return (short)wanGetLastError();
    if (mask & ~(MASK_VERTICAL_LINES | MASK_HORIZONTAL_LINES | MASK_WAVE_RANGE))
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    a->bitmapMask = mask;
    return 0;
}

/* ---- names and descriptions ---- */

/* Copies s into a UTF-16 buffer of capacity *len; *len becomes the characters written. */
static short put_u16(const uint16_t *s, uint16_t *buf, int *len)
{
    if (!buf || !len)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    int n = (int)wan_u16len(s);
    if (n > *len)
        return wan_fail(ERR_WAN_BUFFER_TOO_SMALL);
    memcpy(buf, s, n * sizeof(uint16_t));
    if (n < *len)
        buf[n] = 0;
    *len = n;
    return 0;
}

static short set_u16(int id, short itemId, int desc, const uint16_t *s)
{
    Item *it = get(id, itemId, NULL);
    if (!it)
        return (short)wanGetLastError();
    uint16_t **p = desc ? &it->desc : &it->name;
    free(*p);
    *p = wan_u16dup(s);
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemGetName(int id, short itemId, uint16_t *buf, int *len)
{
    Item *it = get(id, itemId, NULL);
    return it ? put_u16(it->name, buf, len) : (short)wanGetLastError();
}

WAN_API short wanWaveformAnalyzerGraphicItemSetName(int id, short itemId, const uint16_t *name)
{
    return set_u16(id, itemId, 0, name);
}

WAN_API short wanWaveformAnalyzerGraphicItemGetDescription(int id, short itemId, uint16_t *buf, int *len)
{
    Item *it = get(id, itemId, NULL);
    return it ? put_u16(it->desc, buf, len) : (short)wanGetLastError();
}

WAN_API short wanWaveformAnalyzerGraphicItemSetDescription(int id, short itemId, const uint16_t *desc)
{
    return set_u16(id, itemId, 1, desc);
}

/* ---- buddy pictures ---- */

/* A UTF-16 path as UTF-8 (malloc'ed). */
static char *utf8_of(const uint16_t *s)
{
    size_t n = wan_u16len(s);
    char *out = malloc(n * 3 + 1), *o = out;
    if (!out)
        return NULL;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) {
            *o++ = (char)c;
        } else if (c < 0x800) {
            *o++ = (char)(0xC0 | c >> 6);
            *o++ = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            *o++ = (char)(0xE0 | c >> 12);
            *o++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *o++ = (char)(0x80 | (c & 0x3F));
        } else {
            *o++ = (char)(0xF0 | c >> 18);
            *o++ = (char)(0x80 | ((c >> 12) & 0x3F));
            *o++ = (char)(0x80 | ((c >> 6) & 0x3F));
            *o++ = (char)(0x80 | (c & 0x3F));
        }
    }
    *o = 0;
    return out;
}

/* Gives the item a copy of the picture's bytes and its settings. */
static short set_picture(Item *it, const unsigned char *bytes, int len, const WANALYZER_BUDDY_PICTURE_DLL *s)
{
    if (!bytes || len <= 0 || !s)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    unsigned char *copy = malloc(len);
    if (!copy)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    memcpy(copy, bytes, len);
    free(it->picture);
    it->picture = copy;
    it->pictureLen = len;
    it->pictureParams = *s;
    it->hasPicture = 1;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureSet(int id, short itemId, const uint16_t *path,
                                                           WANALYZER_BUDDY_PICTURE_DLL *s)
{
    Item *it = get(id, itemId, NULL);
    if (!it)
        return (short)wanGetLastError();
    if (!path || !s)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    char *p = utf8_of(path);
    long len = 0;
    unsigned char *bytes = wan_read_file(p, &len);
    free(p);
    if (!bytes)
        return wan_fail(ERR_WAN_FILE_NOT_FOUND);
    short r = len > 0 ? set_picture(it, bytes, len, s) : wan_fail(ERR_WAN_UNSUPPORTED_FORMAT);
    free(bytes);
    return r;
}

WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureSetFromMemory(int id, short itemId, unsigned char *buf,
                                                                     int len, WANALYZER_BUDDY_PICTURE_DLL *s)
{
    Item *it = get(id, itemId, NULL);
    return it ? set_picture(it, buf, len, s) : (short)wanGetLastError();
}

WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureSetFromHandle(int id, short itemId, int hBitmap,
                                                                     WANALYZER_BUDDY_PICTURE_DLL *s)
{
    Item *it = get(id, itemId, NULL);
    if (!it)
        return (short)wanGetLastError();
    int len = 0;
    const unsigned char *bytes = wan_bitmap_get(hBitmap, &len);
    return set_picture(it, bytes, bytes ? len : 0, s);
}

/* The item, which must have a buddy picture (or text). */
static Item *get_buddy(int id, short itemId, int text)
{
    Item *it = get(id, itemId, NULL);
    if (it && !(text ? it->hasText : it->hasPicture)) {
        wan_set_error(ERR_WAN_INVALID_GRAPHIC_ITEM);
        return NULL;
    }
    return it;
}

WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureGet(int id, short itemId, int *hBitmap)
{
    Item *it = get_buddy(id, itemId, 0);
    if (!it)
        return (short)wanGetLastError();
    if (!hBitmap)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    int h = wan_bitmap_new(it->picture, it->pictureLen);
    if (!h)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *hBitmap = h;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureSetParams(int id, short itemId, WANALYZER_BUDDY_PICTURE_DLL *s)
{
    Item *it = get_buddy(id, itemId, 0);
    if (!it)
        return (short)wanGetLastError();
    if (!s)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    it->pictureParams = *s;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemBuddyPictureGetParams(int id, short itemId, WANALYZER_BUDDY_PICTURE_DLL *s)
{
    Item *it = get_buddy(id, itemId, 0);
    if (!it)
        return (short)wanGetLastError();
    if (!s)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *s = it->pictureParams;
    return 0;
}

/* ---- buddy texts ---- */

static void set_face(uint16_t *dst, const uint16_t *face)
{
    size_t n = face ? wan_u16len(face) : 0;
    if (n > WAN_FACE_LEN - 1)
        n = WAN_FACE_LEN - 1;
    memset(dst, 0, WAN_FACE_LEN * sizeof(uint16_t));
    if (n)
        memcpy(dst, face, n * sizeof(uint16_t));
}

WAN_API short wanWaveformAnalyzerGraphicItemBuddyTextSet(int id, short itemId, const uint16_t *text,
                                                        WANALYZER_BUDDY_TEXT_DLL *s, ADJ_LOGFONT_DLL *lf,
                                                        const uint16_t *face)
{
    Item *it = get(id, itemId, NULL);
    if (!it)
        return (short)wanGetLastError();
    if (!s || !lf)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    free(it->text);
    it->text = wan_u16dup(text);
    it->textParams = *s;
    it->textFont = *lf;
    set_face(it->textFace, face);
    it->hasText = 1;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemBuddyTextGet(int id, short itemId, uint16_t *text, int *lenText,
                                                        ADJ_LOGFONT_DLL *lf, uint16_t *face, int *lenFace)
{
    Item *it = get_buddy(id, itemId, 1);
    if (!it)
        return (short)wanGetLastError();
    if (!lf || !face || !lenFace)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    int cap = *lenFace;
    short r = put_u16(it->text, text, lenText);
    if (r == 0)
        r = put_u16(it->textFace, face, lenFace);
    if (r != 0)
        return r;
    /* The control turns the whole face buffer into the name and trims it: spaces, not NULs, after it. */
    for (int i = *lenFace; i < cap; i++)
        face[i] = ' ';
    *lf = it->textFont;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemBuddyTextSetParams(int id, short itemId, WANALYZER_BUDDY_TEXT_DLL *s)
{
    Item *it = get_buddy(id, itemId, 1);
    if (!it)
        return (short)wanGetLastError();
    if (!s)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    it->textParams = *s;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemBuddyTextGetParams(int id, short itemId, WANALYZER_BUDDY_TEXT_DLL *s)
{
    Item *it = get_buddy(id, itemId, 1);
    if (!it)
        return (short)wanGetLastError();
    if (!s)
        return wan_fail(ERR_WAN_INVALID_PARAMETER);
    *s = it->textParams;
    return 0;
}

/* ---- the items file ----
 * WAN-GRAPHIC-ITEMS 1
 * item <id> <type> <begin> <end> <vertPos> <visible>
 * name <UTF-16 hex>            desc <UTF-16 hex>             ("-" = empty; 4 hex digits per unit)
 * vline <7 fields>   hline <9 fields>   range <3 fields>
 * text <UTF-16 hex> <6 params> <13 logfont fields> <face UTF-16 hex>     (only with a buddy text)
 * picture <6 params> <bytes hex>                                          (only with a buddy picture)
 * end */

#define FILE_HEADER "WAN-GRAPHIC-ITEMS 1"

typedef struct { unsigned short off, size; } Field;
#define F(T, m) { offsetof(T, m), sizeof(((T *)0)->m) }

static const Field vlineF[] = {
    F(WANALYZER_VERTICAL_LINE_DLL, color), F(WANALYZER_VERTICAL_LINE_DLL, nDashStyle),
    F(WANALYZER_VERTICAL_LINE_DLL, nWidth), F(WANALYZER_VERTICAL_LINE_DLL, nTranspFactor),
    F(WANALYZER_VERTICAL_LINE_DLL, nHighCap), F(WANALYZER_VERTICAL_LINE_DLL, nLowCap),
    F(WANALYZER_VERTICAL_LINE_DLL, nDashCap) };
static const Field hlineF[] = {
    F(WANALYZER_HORIZONTAL_LINE_DLL, color), F(WANALYZER_HORIZONTAL_LINE_DLL, nChannel),
    F(WANALYZER_HORIZONTAL_LINE_DLL, nDashStyle), F(WANALYZER_HORIZONTAL_LINE_DLL, nHeightInPix),
    F(WANALYZER_HORIZONTAL_LINE_DLL, nTranspFactor), F(WANALYZER_HORIZONTAL_LINE_DLL, nVertPosInPerc),
    F(WANALYZER_HORIZONTAL_LINE_DLL, nLeftCap), F(WANALYZER_HORIZONTAL_LINE_DLL, nRightCap),
    F(WANALYZER_HORIZONTAL_LINE_DLL, nDashCap) };
static const Field rangeF[] = {
    F(WANALYZER_WAVE_RANGE_DLL, colorBack), F(WANALYZER_WAVE_RANGE_DLL, colorWaveLinePeak),
    F(WANALYZER_WAVE_RANGE_DLL, colorWaveLineCenter) };
static const Field textF[] = {
    F(WANALYZER_BUDDY_TEXT_DLL, colorText), F(WANALYZER_BUDDY_TEXT_DLL, colorTextOutline),
    F(WANALYZER_BUDDY_TEXT_DLL, nOutlineWidth), F(WANALYZER_BUDDY_TEXT_DLL, nTranspFactor),
    F(WANALYZER_BUDDY_TEXT_DLL, nAlignment), F(WANALYZER_BUDDY_TEXT_DLL, bKeepVisible) };
static const Field fontF[] = {
    F(ADJ_LOGFONT_DLL, lfHeight), F(ADJ_LOGFONT_DLL, lfWidth), F(ADJ_LOGFONT_DLL, lfEscapement),
    F(ADJ_LOGFONT_DLL, lfOrientation), F(ADJ_LOGFONT_DLL, lfWeight), F(ADJ_LOGFONT_DLL, lfItalic),
    F(ADJ_LOGFONT_DLL, lfUnderline), F(ADJ_LOGFONT_DLL, lfStrikeOut), F(ADJ_LOGFONT_DLL, lfCharSet),
    F(ADJ_LOGFONT_DLL, lfOutPrecision), F(ADJ_LOGFONT_DLL, lfClipPrecision), F(ADJ_LOGFONT_DLL, lfQuality),
    F(ADJ_LOGFONT_DLL, lfPitchAndFamily) };
static const Field pictureF[] = {
    F(WANALYZER_BUDDY_PICTURE_DLL, colorTransp), F(WANALYZER_BUDDY_PICTURE_DLL, nTranspFactor),
    F(WANALYZER_BUDDY_PICTURE_DLL, nAlignment), F(WANALYZER_BUDDY_PICTURE_DLL, nResizeWidth),
    F(WANALYZER_BUDDY_PICTURE_DLL, nResizeHeight), F(WANALYZER_BUDDY_PICTURE_DLL, bKeepVisible) };
#define NF(t) ((int)(sizeof t / sizeof t[0]))

static void write_fields(FILE *f, const void *s, const Field *fl, int n)
{
    for (int i = 0; i < n; i++) {
        const unsigned char *p = (const unsigned char *)s + fl[i].off;
        long v = fl[i].size == 1 ? *p : fl[i].size == 2 ? *(const int16_t *)p : *(const int32_t *)p;
        fprintf(f, " %ld", v);
    }
}

static void write_u16(FILE *f, const uint16_t *s)
{
    fputc(' ', f);
    if (!*s)
        fputc('-', f);
    for (; *s; s++)
        fprintf(f, "%04x", *s);
}

WAN_API short wanWaveformAnalyzerGraphicItemsSave(int id, const char *path)
{
    Analyzer *a = wan_get(id);
    if (!a)
        return (short)wanGetLastError();
    FILE *f = path ? fopen(path, "wb") : NULL;
    if (!f)
        return wan_fail(ERR_WAN_WRITE_FAILED);
    fprintf(f, FILE_HEADER "\n");
    for (int i = 0; i < a->nItems; i++) {
        const Item *it = &a->items[i];
        fprintf(f, "item %d %d %d %d %d %d\nname", it->id, it->type, it->begin, it->end, it->vertPos, it->visible);
        write_u16(f, it->name);
        fprintf(f, "\ndesc");
        write_u16(f, it->desc);
        fprintf(f, "\nvline");
        write_fields(f, &it->vline, vlineF, NF(vlineF));
        fprintf(f, "\nhline");
        write_fields(f, &it->hline, hlineF, NF(hlineF));
        fprintf(f, "\nrange");
        write_fields(f, &it->range, rangeF, NF(rangeF));
        if (it->hasText) {
            fprintf(f, "\ntext");
            write_u16(f, it->text);
            write_fields(f, &it->textParams, textF, NF(textF));
            write_fields(f, &it->textFont, fontF, NF(fontF));
            write_u16(f, it->textFace);
        }
        if (it->hasPicture) {
            fprintf(f, "\npicture");
            write_fields(f, &it->pictureParams, pictureF, NF(pictureF));
            fputc(' ', f);
            for (int k = 0; k < it->pictureLen; k++)
                fprintf(f, "%02x", it->picture[k]);
        }
        fprintf(f, "\nend\n");
    }
    return fclose(f) == 0 ? 0 : wan_fail(ERR_WAN_WRITE_FAILED);
}

/* The next space-separated token of a line: its start and length (0 at the line's end). */
static const char *token(const char **p, int *len)
{
    while (**p == ' ')
        (*p)++;
    const char *t = *p;
    while (**p && **p != ' ')
        (*p)++;
    *len = (int)(*p - t);
    return t;
}

static int read_long(const char **p, long lo, long hi, long *v)
{
    int n;
    const char *t = token(p, &n);
    char *e;
    if (!n)
        return 0;
    *v = strtol(t, &e, 10);
    return e == t + n && *v >= lo && *v <= hi;
}

static int read_fields(const char **p, void *s, const Field *fl, int n)
{
    for (int i = 0; i < n; i++) {
        unsigned char *q = (unsigned char *)s + fl[i].off;
        long v;
        if (fl[i].size == 1 && read_long(p, 0, 255, &v))
            *q = (unsigned char)v;
        else if (fl[i].size == 2 && read_long(p, -32768, 32767, &v))
            *(int16_t *)q = (int16_t)v;
        else if (fl[i].size == 4 && read_long(p, INT32_MIN, INT32_MAX, &v))
            *(int32_t *)q = (int32_t)v;
        else
            return 0;
    }
    return 1;
}

/* Reads a hex token of `digits`-digit units; returns the malloc'ed units (count in *count), NUL-terminated. */
static void *read_hex(const char **p, int digits, int *count)
{
    int n;
    const char *t = token(p, &n);
    if (digits == 4 && n == 1 && *t == '-') {
        *count = 0;
        return calloc(1, sizeof(uint16_t));
    }
    if (!n || n % digits)
        return NULL;
    int units = n / digits, size = digits / 2;
    unsigned char *out = calloc(units + 1, size);
    for (int i = 0; out && i < units; i++) {
        unsigned v = 0;
        for (int k = 0; k < digits; k++) {
            int h = wan_hexval(t[i * digits + k]);
            if (h < 0) {
                free(out);
                return NULL;
            }
            v = v * 16 + h;
        }
        if (size == 2)
            ((uint16_t *)out)[i] = (uint16_t)v;
        else
            out[i] = (unsigned char)v;
    }
    *count = units;
    return out;
}

static void items_free_list(Item *items, int n)
{
    for (int i = 0; i < n; i++)
        item_free(&items[i]);
    free(items);
}

/* Parses the items file text (NUL-terminated) into a new list; 0 when it is not a valid file. */
static int parse_items(char *text, Item **out, int *count)
{
    Item *items = NULL, *it = NULL;
    int n = 0, ok = 1, header = 0;
    for (char *line = text; ok && line; ) {
        char *next = strchr(line, '\n');
        if (next)
            *next++ = 0;
        size_t l = strlen(line);
        if (l && line[l - 1] == '\r')
            line[--l] = 0;
        const char *p = line;
        int kl, units;
        const char *kw = token(&p, &kl);
        if (!kl) {
            line = next;
            continue;
        }
        if (!header) {
            ok = header = strcmp(line, FILE_HEADER) == 0;
            line = next;
            continue;
        }
        line = next;
#define KW(s) (kl == (int)strlen(s) && strncmp(kw, s, kl) == 0)
        if (KW("item") && !it) {
            Item *grown = realloc(items, (n + 1) * sizeof(Item));
            long v[6];
            if (!grown) {
                ok = 0;
                break;
            }
            items = grown;
            it = &items[n++];
            memset(it, 0, sizeof *it);
            ok = read_long(&p, 1, 32767, &v[0]) && read_long(&p, 0, 2, &v[1]) && read_long(&p, 0, INT32_MAX, &v[2])
                 && read_long(&p, v[2], INT32_MAX, &v[3]) && read_long(&p, 0, 100, &v[4]) && read_long(&p, 0, 1, &v[5]);
            if (ok) {
                it->id = (short)v[0]; it->type = (short)v[1]; it->begin = (int)v[2]; it->end = (int)v[3];
                it->vertPos = (int)v[4]; it->visible = (int)v[5];
            }
            for (int i = 0; ok && i < n - 1; i++)
                ok = items[i].id != it->id;
        } else if (!it) {
            ok = 0;
        } else if (KW("name") && !it->name) {
            ok = (it->name = read_hex(&p, 4, &units)) != NULL;
        } else if (KW("desc") && !it->desc) {
            ok = (it->desc = read_hex(&p, 4, &units)) != NULL;
        } else if (KW("vline")) {
            ok = read_fields(&p, &it->vline, vlineF, NF(vlineF));
        } else if (KW("hline")) {
            ok = read_fields(&p, &it->hline, hlineF, NF(hlineF));
        } else if (KW("range")) {
            ok = read_fields(&p, &it->range, rangeF, NF(rangeF));
        } else if (KW("text") && !it->hasText) {
            uint16_t *face;
            ok = (it->text = read_hex(&p, 4, &units)) != NULL && read_fields(&p, &it->textParams, textF, NF(textF))
                 && read_fields(&p, &it->textFont, fontF, NF(fontF)) && (face = read_hex(&p, 4, &units)) != NULL;
            if (ok) {
                ok = units < WAN_FACE_LEN;
                set_face(it->textFace, face);
                free(face);
            }
            it->hasText = ok;
        } else if (KW("picture") && !it->hasPicture) {
            ok = read_fields(&p, &it->pictureParams, pictureF, NF(pictureF))
                 && (it->picture = read_hex(&p, 2, &it->pictureLen)) != NULL;
            it->hasPicture = ok;
        } else if (KW("end")) {
            ok = it->name && it->desc;
            it = NULL;
        } else {
            ok = 0;
        }
#undef KW
        if (ok) {                                   /* nothing may follow a line's fields */
            token(&p, &kl);
            ok = kl == 0;
        }
    }
    if (!ok || !header || it) {
        items_free_list(items, n);
        return 0;
    }
    *out = items;
    *count = n;
    return 1;
}

/* Replaces the analyzer's items by those of the file text; the items stay as they were on bad input. */
static short load_items(Analyzer *a, const unsigned char *buf, int len)
{
    if (!buf || len <= 0 || memchr(buf, 0, len))
        return wan_fail(ERR_WAN_UNSUPPORTED_FORMAT);
    char *text = malloc(len + 1);
    if (!text)
        return wan_fail(ERR_WAN_UNSUPPORTED_FORMAT);
    memcpy(text, buf, len);
    text[len] = 0;
    Item *items = NULL;
    int n = 0, ok = parse_items(text, &items, &n);
    free(text);
    if (!ok)
        return wan_fail(ERR_WAN_UNSUPPORTED_FORMAT);
    wan_items_free(a);
    a->items = items;
    a->nItems = a->capItems = n;
    return 0;
}

WAN_API short wanWaveformAnalyzerGraphicItemsLoad(int id, const char *path)
{
    Analyzer *a = wan_get(id);
    if (!a)
        return (short)wanGetLastError();
    long len = 0;
    unsigned char *buf = wan_read_file(path, &len);
    if (!buf)
        return wan_fail(ERR_WAN_FILE_NOT_FOUND);
    short r = load_items(a, buf, len);
    free(buf);
    return r;
}

WAN_API short wanWaveformAnalyzerGraphicItemsLoadFromBuffer(int id, unsigned char *buf, int len)
{
    Analyzer *a = wan_get(id);
    return a ? load_items(a, buf, len) : (short)wanGetLastError();
}
