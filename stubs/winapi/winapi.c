/*
 * winapi.c - a stand-in for the Windows libraries gdi32, user32, uxtheme and comctl32
 * under Mono on Linux.
 *
 * EvteRio.Windows.iGridLib calls these libraries through iGNativeMethods. They do not exist
 * outside Windows, so EvteRio.Windows.iGridLib.dll.config maps gdi32.dll, user32.dll,
 * uxtheme.dll and comctl32.dll to this library (libigwinapi.so). It holds only the functions
 * the grid calls.
 *
 * What it computes:
 *  - region handles (CreateRectRgn, DeleteObject) and the clip region of each device context
 *    (IntersectClipRect, GetClipRgn, SelectClipRgn). The grid sets every clip twice, once
 *    through GDI+ and once through GDI, and draws through Graphics, so the GDI clip is kept
 *    as bookkeeping: a clip made of rectangle intersections is itself one rectangle.
 *  - memory bitmaps and their device context (CreateCompatibleBitmap, CreateCompatibleDC,
 *    SelectObject, DeleteObject, DeleteDC) through libgdiplus. Under Mono an HDC is the libgdiplus
 *    graphics pointer that Graphics.GetHdc returns (and Graphics.FromHdc takes), and an
 *    HBITMAP is a libgdiplus bitmap (Bitmap.FromHbitmap clones it). While Mono holds an HDC,
 *    libgdiplus refuses drawing on it, so nothing here draws on a passed HDC.
 *  - EM_GETPASSWORDCHAR: the mask character of a password text box.
 *
 * What it answers as a Windows desktop without visual styles would (Mono has no such
 * desktop), so that the grid takes its own other path:
 *  - OpenThemeData gives no theme; the other theme calls fail, so the grid paints without
 *    themes.
 *  - GetUpdateRect reports an update region, so the grid invalidates instead of moving the
 *    window's pixels; ScrollWindowEx, if called, fails.
 *  - ImageList_DrawIndirect fails: Mono has no native image lists (ImageList.Handle is -1).
 *
 * Build: make -C stubs/winapi   (gcc -shared -fPIC -o libigwinapi.so winapi.c -lgdiplus)
 */

#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int BOOL;
typedef void *HANDLE;
typedef int32_t HRESULT;

#define TRUE 1
#define FALSE 0

/* region complexity values */
#define RGN_ERROR 0
#define NULLREGION 1
#define SIMPLEREGION 2

#define E_HANDLE ((HRESULT)0x80070006)
#define EM_GETPASSWORDCHAR 0x00D2

typedef struct { int32_t left, top, right, bottom; } RECT;

/* libgdiplus */
typedef int GpStatus;
extern GpStatus GdipCreateBitmapFromScan0(int width, int height, int stride, int format,
	unsigned char *scan0, void **bitmap);
extern GpStatus GdipGetImageGraphicsContext(void *image, void **graphics);
extern GpStatus GdipDeleteGraphics(void *graphics);
extern GpStatus GdipDisposeImage(void *image);
#define PixelFormat32bppARGB 0x26200A

/* ---------------------------------------------------------------------------------------------
 * Handle bookkeeping
 * ------------------------------------------------------------------------------------------ */

enum { KIND_REGION = 1, KIND_BITMAP = 2, KIND_DC = 3 };

typedef struct {
	int empty;	/* 1 when the region covers nothing */
	RECT r;
} REGION;

typedef struct {
	void *graphics;	/* the libgdiplus graphics: this is the HDC */
	void *surface;	/* the bitmap the graphics draws on */
	int owns_surface;	/* the 1 x 1 default bitmap of a DC made with no bitmap waiting */
} MEMDC;

typedef struct {
	HANDLE h;
	int kind;
	void *data;	/* REGION * or MEMDC * */
} ENTRY;

static ENTRY *entries;
static int entry_count, entry_capacity;

/* the bitmap made by the last CreateCompatibleBitmap that no DC draws on yet */
static void *waiting_bitmap;

/* stands for the default bitmap of a memory DC, as SelectObject returns it */
static char stock_bitmap;

static ENTRY *find_entry(HANDLE h)
{
	for (int i = 0; i < entry_count; i++)
		if (entries[i].h == h)
			return &entries[i];
	return NULL;
}

static void add_entry(HANDLE h, int kind, void *data)
{
	if (entry_count == entry_capacity) {
		int capacity = entry_capacity ? entry_capacity * 2 : 64;
		ENTRY *grown = realloc(entries, capacity * sizeof(ENTRY));
		if (!grown)
			return;
		entries = grown;
		entry_capacity = capacity;
	}
	entries[entry_count].h = h;
	entries[entry_count].kind = kind;
	entries[entry_count].data = data;
	entry_count++;
}

static void remove_entry(ENTRY *e)
{
	*e = entries[--entry_count];
}

static REGION *find_region(HANDLE h)
{
	ENTRY *e = find_entry(h);
	return e && e->kind == KIND_REGION ? (REGION *)e->data : NULL;
}

static void set_rect(REGION *rgn, int left, int top, int right, int bottom)
{
	rgn->r.left = left;
	rgn->r.top = top;
	rgn->r.right = right;
	rgn->r.bottom = bottom;
	rgn->empty = left >= right || top >= bottom;
	if (rgn->empty)
		memset(&rgn->r, 0, sizeof(RECT));
}

static int region_type(const REGION *rgn)
{
	return rgn->empty ? NULLREGION : SIMPLEREGION;
}

/* ---------------------------------------------------------------------------------------------
 * Clip of each device context. An HDC value may come back for a new graphics after the old
 * one is gone, so the table is small and the oldest entry makes room.
 * ------------------------------------------------------------------------------------------ */

#define CLIP_SLOTS 64

typedef struct {
	HANDLE hdc;
	int has_clip;
	REGION clip;
} DCCLIP;

static DCCLIP clips[CLIP_SLOTS];
static int next_clip_slot;

static DCCLIP *find_clip(HANDLE hdc, int create)
{
	for (int i = 0; i < CLIP_SLOTS; i++)
		if (clips[i].hdc == hdc)
			return &clips[i];
	if (!create)
		return NULL;
	DCCLIP *c = &clips[next_clip_slot];
	next_clip_slot = (next_clip_slot + 1) % CLIP_SLOTS;
	memset(c, 0, sizeof(DCCLIP));
	c->hdc = hdc;
	return c;
}

static void forget_clip(HANDLE hdc)
{
	DCCLIP *c = find_clip(hdc, 0);
	if (c)
		memset(c, 0, sizeof(DCCLIP));
}

/* ---------------------------------------------------------------------------------------------
 * gdi32
 * ------------------------------------------------------------------------------------------ */

HANDLE CreateRectRgn(int left, int top, int right, int bottom)
{
	REGION *rgn = malloc(sizeof(REGION));
	if (!rgn)
		return NULL;
	/* Windows orders the corners itself */
	if (left > right) { int t = left; left = right; right = t; }
	if (top > bottom) { int t = top; top = bottom; bottom = t; }
	set_rect(rgn, left, top, right, bottom);
	add_entry(rgn, KIND_REGION, rgn);
	return rgn;
}

int GetClipRgn(HANDLE hdc, HANDLE hrgn)
{
	REGION *rgn = find_region(hrgn);
	if (!hdc || !rgn)
		return -1;
	DCCLIP *c = find_clip(hdc, 0);
	if (!c || !c->has_clip)
		return 0;
	*rgn = c->clip;
	return 1;
}

int SelectClipRgn(HANDLE hdc, HANDLE hrgn)
{
	if (!hdc)
		return RGN_ERROR;
	if (!hrgn) {
		/* a null region removes the clip */
		DCCLIP *c = find_clip(hdc, 0);
		if (c)
			c->has_clip = 0;
		return SIMPLEREGION;
	}
	REGION *rgn = find_region(hrgn);
	if (!rgn)
		return RGN_ERROR;
	DCCLIP *c = find_clip(hdc, 1);
	c->has_clip = 1;
	c->clip = *rgn;
	return region_type(rgn);
}

int IntersectClipRect(HANDLE hdc, int left, int top, int right, int bottom)
{
	if (!hdc)
		return RGN_ERROR;
	DCCLIP *c = find_clip(hdc, 1);
	if (!c->has_clip) {
		/* with no clip the whole surface is visible: the clip becomes the rectangle */
		c->has_clip = 1;
		set_rect(&c->clip, left, top, right, bottom);
	} else if (!c->clip.empty) {
		RECT o = c->clip.r;
		set_rect(&c->clip,
			left > o.left ? left : o.left,
			top > o.top ? top : o.top,
			right < o.right ? right : o.right,
			bottom < o.bottom ? bottom : o.bottom);
	}
	return region_type(&c->clip);
}

HANDLE CreateCompatibleBitmap(HANDLE hdc, int width, int height)
{
	void *bitmap = NULL;
	if (!hdc || width <= 0 || height <= 0)
		return NULL;
	if (GdipCreateBitmapFromScan0(width, height, 0, PixelFormat32bppARGB, NULL, &bitmap) != 0)
		return NULL;
	add_entry(bitmap, KIND_BITMAP, NULL);
	waiting_bitmap = bitmap;
	return bitmap;
}

/*
 * The HDC of a memory DC must be a libgdiplus graphics, and a libgdiplus graphics cannot be
 * moved to another bitmap afterwards. So the DC is made on the bitmap that waits to be
 * selected (the caller makes the bitmap first, then the DC, then selects the bitmap); with
 * no bitmap waiting it gets a 1 x 1 bitmap of its own, as a Windows memory DC does.
 */
HANDLE CreateCompatibleDC(HANDLE hdc)
{
	MEMDC *dc = calloc(1, sizeof(MEMDC));
	if (!dc)
		return NULL;
	(void)hdc;
	if (waiting_bitmap) {
		dc->surface = waiting_bitmap;
		waiting_bitmap = NULL;
	} else {
		if (GdipCreateBitmapFromScan0(1, 1, 0, PixelFormat32bppARGB, NULL, &dc->surface) != 0) {
			free(dc);
			return NULL;
		}
		dc->owns_surface = 1;
	}
	if (GdipGetImageGraphicsContext(dc->surface, &dc->graphics) != 0) {
		if (dc->owns_surface)
			GdipDisposeImage(dc->surface);
		free(dc);
		return NULL;
	}
	add_entry(dc->graphics, KIND_DC, dc);
	return dc->graphics;
}

HANDLE SelectObject(HANDLE hdc, HANDLE hobj)
{
	ENTRY *obj = find_entry(hobj);
	if (!hdc || !obj)
		return NULL;
	if (obj->kind == KIND_REGION) {
		/* selecting a region sets the clip and returns its complexity */
		return (HANDLE)(intptr_t)SelectClipRgn(hdc, hobj);
	}
	if (obj->kind == KIND_BITMAP) {
		ENTRY *e = find_entry(hdc);
		if (!e || e->kind != KIND_DC)
			return NULL;
		MEMDC *dc = e->data;
		if (dc->surface == hobj)
			return &stock_bitmap;
		/* the graphics of this DC draws on another bitmap and cannot be moved */
		return NULL;
	}
	return NULL;
}

BOOL DeleteObject(HANDLE hobj)
{
	ENTRY *e = find_entry(hobj);
	if (!e)
		return FALSE;
	switch (e->kind) {
	case KIND_REGION:
		free(e->data);
		break;
	case KIND_BITMAP:
		if (waiting_bitmap == hobj)
			waiting_bitmap = NULL;
		GdipDisposeImage(hobj);
		break;
	case KIND_DC:
		/* a device context is freed by DeleteDC, as on Windows */
		return FALSE;
	}
	remove_entry(e);
	return TRUE;
}

BOOL DeleteDC(HANDLE hdc)
{
	ENTRY *e = find_entry(hdc);
	if (!e || e->kind != KIND_DC)
		return FALSE;
	MEMDC *dc = e->data;
	GdipDeleteGraphics(dc->graphics);
	if (dc->owns_surface)
		GdipDisposeImage(dc->surface);
	forget_clip(hdc);
	free(dc);
	remove_entry(e);
	return TRUE;
}

/* ---------------------------------------------------------------------------------------------
 * user32
 * ------------------------------------------------------------------------------------------ */

/* The window is reported to have an update region (lpRect is left as passed), so the grid
 * invalidates instead of scrolling the window's pixels. */
BOOL GetUpdateRect(HANDLE hwnd, RECT *lpRect, BOOL bErase)
{
	(void)lpRect;
	(void)bErase;
	return hwnd != NULL;
}

/* The pixels of a window cannot be moved here. */
int ScrollWindowEx(HANDLE hwnd, int dx, int dy, const RECT *prcScroll, const RECT *prcClip,
	HANDLE hrgnUpdate, RECT *prcUpdate, unsigned int flags)
{
	(void)hwnd; (void)dx; (void)dy; (void)prcScroll; (void)prcClip;
	(void)hrgnUpdate; (void)prcUpdate; (void)flags;
	return RGN_ERROR;
}

/* Only EM_GETPASSWORDCHAR is answered: a password text box of a desktop without visual styles
 * masks with '*'. */
intptr_t SendMessage(HANDLE hwnd, unsigned int msg, uintptr_t wParam, intptr_t lParam)
{
	(void)wParam;
	(void)lParam;
	if (hwnd && msg == EM_GETPASSWORDCHAR)
		return '*';
	return 0;
}

/* ---------------------------------------------------------------------------------------------
 * comctl32
 * ------------------------------------------------------------------------------------------ */

/* There are no native image lists under Mono. */
BOOL ImageList_DrawIndirect(void *pimldp)
{
	(void)pimldp;
	return FALSE;
}

/* ---------------------------------------------------------------------------------------------
 * uxtheme: a desktop without visual styles
 * ------------------------------------------------------------------------------------------ */

HANDLE OpenThemeData(HANDLE hwnd, const uint16_t *pszClassList)
{
	(void)hwnd;
	(void)pszClassList;
	return NULL;
}

HRESULT CloseThemeData(HANDLE hTheme)
{
	(void)hTheme;
	return E_HANDLE;
}

HRESULT DrawThemeBackground(HANDLE hTheme, HANDLE hdc, int iPartId, int iStateId,
	const RECT *pRect, const RECT *pClipRect)
{
	(void)hTheme; (void)hdc; (void)iPartId; (void)iStateId; (void)pRect; (void)pClipRect;
	return E_HANDLE;
}

HRESULT GetThemePartSize(HANDLE hTheme, HANDLE hdc, int iPartId, int iStateId, RECT *prc,
	int eSize, void *psz)
{
	(void)hTheme; (void)hdc; (void)iPartId; (void)iStateId; (void)prc; (void)eSize; (void)psz;
	return E_HANDLE;
}

HRESULT GetThemeColor(HANDLE hTheme, int iPartId, int iStateId, int iPropId, int32_t *pColor)
{
	(void)hTheme; (void)iPartId; (void)iStateId; (void)iPropId; (void)pColor;
	return E_HANDLE;
}
