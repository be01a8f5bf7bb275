/*
 * Stand-in for the Windows desktop API (user32.dll and gdi32.dll) on an X display. It is not
 * part of the program: run.sh builds it and maps the program's P/Invokes to it through a Mono
 * config file. The pixels come from the screen of the X display ($DISPLAY).
 *
 * Only what the Color Finder calls: GetDesktopWindow, GetWindowDC, ReleaseDC,
 * CreateCompatibleDC, CreateCompatibleBitmap, SelectObject, BitBlt (a plain copy), DeleteDC,
 * DeleteObject, and libgdiplus's GdipCreateBitmapFromHBITMAP, which Mono's Image.FromHbitmap
 * calls and which here turns one of these bitmaps into a libgdiplus bitmap.
 *
 * Handles are small numbers into a table of this file's objects, so they fit the int in which
 * the program keeps them.
 */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

#define DESKTOP_WINDOW 1
#define MAX_OBJECTS 256

enum kind { FREE, WINDOW_DC, MEMORY_DC, BITMAP };

struct object {
    enum kind kind;
    int width, height;
    uint32_t *pixels; /* BITMAP: 0xAARRGGBB, row by row */
    int selected;     /* MEMORY_DC: the bitmap selected into it */
};

/* Entry 0 and 1 stay unused: 0 is no handle and 1 is the desktop window. */
static struct object objects[MAX_OBJECTS];
static Display *display;

static int new_object(enum kind kind)
{
    for (int h = DESKTOP_WINDOW + 1; h < MAX_OBJECTS; h++) {
        if (objects[h].kind == FREE) {
            memset(&objects[h], 0, sizeof objects[h]);
            objects[h].kind = kind;
            return h;
        }
    }
    return 0;
}

static struct object *get(int h, enum kind kind)
{
    if (h <= DESKTOP_WINDOW || h >= MAX_OBJECTS || objects[h].kind != kind)
        return NULL;
    return &objects[h];
}

static int ignore_x_error(Display *d, XErrorEvent *e)
{
    (void)d; (void)e;
    return 0;
}

int GetDesktopWindow(void)
{
    return DESKTOP_WINDOW;
}

int GetWindowDC(int window)
{
    if (window != DESKTOP_WINDOW)
        return 0;
    if (!display) {
        display = XOpenDisplay(NULL);
        if (!display)
            return 0;
        XSetErrorHandler(ignore_x_error);
    }
    return new_object(WINDOW_DC);
}

int ReleaseDC(int window, int dc)
{
    (void)window;
    struct object *o = get(dc, WINDOW_DC);
    if (!o)
        return 0;
    o->kind = FREE;
    return 1;
}

int CreateCompatibleDC(int dc)
{
    (void)dc;
    return new_object(MEMORY_DC);
}

int CreateCompatibleBitmap(int dc, int width, int height)
{
    (void)dc;
    if (width <= 0 || height <= 0)
        return 0;
    int h = new_object(BITMAP);
    if (!h)
        return 0;
    objects[h].width = width;
    objects[h].height = height;
    objects[h].pixels = calloc((size_t)width * height, sizeof(uint32_t));
    return h;
}

int SelectObject(int dc, int bitmap)
{
    struct object *o = get(dc, MEMORY_DC);
    if (!o || !get(bitmap, BITMAP))
        return 0;
    int previous = o->selected;
    o->selected = bitmap;
    return previous ? previous : bitmap;
}

static int shift_of(unsigned long mask)
{
    int shift = 0;
    while (mask && !(mask & 1)) {
        mask >>= 1;
        shift++;
    }
    return shift;
}

static uint32_t to_argb(XImage *image, unsigned long pixel)
{
    uint32_t r = (pixel & image->red_mask) >> shift_of(image->red_mask);
    uint32_t g = (pixel & image->green_mask) >> shift_of(image->green_mask);
    uint32_t b = (pixel & image->blue_mask) >> shift_of(image->blue_mask);
    return 0xFF000000u | (r << 16) | (g << 8) | b;
}

/* Copies the screen rectangle at (xsrc, ysrc) into the bitmap selected into dest; the part
   that lies off the screen stays black. */
int BitBlt(int dest, int x, int y, int width, int height, int src, int xsrc, int ysrc, int rop)
{
    (void)rop;
    struct object *d = get(dest, MEMORY_DC);
    struct object *bitmap = d ? get(d->selected, BITMAP) : NULL;
    if (!bitmap || !get(src, WINDOW_DC))
        return 0;

    Window root = DefaultRootWindow(display);
    XWindowAttributes attributes;
    XGetWindowAttributes(display, root, &attributes);

    int left = xsrc < 0 ? 0 : xsrc;
    int top = ysrc < 0 ? 0 : ysrc;
    int right = xsrc + width > attributes.width ? attributes.width : xsrc + width;
    int bottom = ysrc + height > attributes.height ? attributes.height : ysrc + height;

    for (int row = 0; row < height; row++)
        for (int col = 0; col < width; col++)
            if (y + row < bitmap->height && x + col < bitmap->width)
                bitmap->pixels[(y + row) * bitmap->width + x + col] = 0xFF000000u;
    if (right <= left || bottom <= top)
        return 1;

    XImage *image = XGetImage(display, root, left, top, right - left, bottom - top, AllPlanes, ZPixmap);
    if (!image)
        return 0;
    for (int sy = top; sy < bottom; sy++) {
        for (int sx = left; sx < right; sx++) {
            int bx = x + sx - xsrc, by = y + sy - ysrc;
            if (bx < bitmap->width && by < bitmap->height)
                bitmap->pixels[by * bitmap->width + bx] = to_argb(image, XGetPixel(image, sx - left, sy - top));
        }
    }
    XDestroyImage(image);
    return 1;
}

int DeleteDC(int dc)
{
    struct object *o = get(dc, MEMORY_DC);
    if (!o)
        return 0;
    o->kind = FREE;
    return 1;
}

int DeleteObject(int bitmap)
{
    struct object *o = get(bitmap, BITMAP);
    if (!o)
        return 0;
    free(o->pixels);
    o->kind = FREE;
    return 1;
}

/* GDI+ status codes and the 32 bpp ARGB pixel format. */
#define STATUS_OK 0
#define STATUS_INVALID_PARAMETER 2
#define STATUS_GENERIC_ERROR 1
#define PIXEL_FORMAT_32BPP_ARGB 0x0026200A

typedef int (*create_from_scan0_fn)(int, int, int, int, void *, void **);
typedef int (*set_pixel_fn)(void *, int, int, uint32_t);

int GdipCreateBitmapFromHBITMAP(void *hbitmap, void *palette, void **result)
{
    (void)palette;
    struct object *bitmap = get((int)(intptr_t)hbitmap, BITMAP);
    if (!bitmap || !result)
        return STATUS_INVALID_PARAMETER;

    static void *gdiplus;
    if (!gdiplus)
        gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW);
    create_from_scan0_fn create = gdiplus ? (create_from_scan0_fn)dlsym(gdiplus, "GdipCreateBitmapFromScan0") : NULL;
    set_pixel_fn set_pixel = gdiplus ? (set_pixel_fn)dlsym(gdiplus, "GdipBitmapSetPixel") : NULL;
    if (!create || !set_pixel)
        return STATUS_GENERIC_ERROR;

    int status = create(bitmap->width, bitmap->height, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, result);
    for (int y = 0; status == STATUS_OK && y < bitmap->height; y++)
        for (int x = 0; status == STATUS_OK && x < bitmap->width; x++)
            status = set_pixel(*result, x, y, bitmap->pixels[y * bitmap->width + x]);
    return status;
}
