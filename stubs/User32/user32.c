/*
 * Stand-in for the Windows host's User32.dll under Mono on X11: FindWindow and SendMessage, the two
 * calls MainFrm makes to hand a tag to its own window.
 *
 * FindWindow(class, title) walks the X11 window tree for the shallowest window whose WM_NAME is the
 * title (Mono names a form's outer window) and returns its first child, which is the form's Handle.
 * SendMessage(hwnd, msg, wParam, text) copies the text into a buffer of its own and posts it to the
 * window as the ClientMessage that Mono's X11 driver turns into a posted message, so the form's
 * WndProc gets msg with lParam pointing at the copy. X carries the values as 32 bits, so the buffer
 * is mapped below 2 GB.
 */
#define _GNU_SOURCE
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <stdint.h>
#include <string.h>
#include <sys/mman.h>

#ifndef MAP_FIXED_NOREPLACE
#define MAP_FIXED_NOREPLACE 0x100000
#endif

#define RING_SIZE (4 * 1024 * 1024)

static Display *display;
static char *ring;
static size_t ring_used;

static Display *get_display(void)
{
    if (!display)
        display = XOpenDisplay(NULL);
    return display;
}

static char *get_ring(void)
{
    for (uintptr_t addr = 0x10000000; !ring && addr < 0x7F000000; addr += 0x1000000) {
        void *p = mmap((void *)addr, RING_SIZE, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
        if (p == MAP_FAILED)
            continue;
        if ((uintptr_t)p + RING_SIZE <= 0x80000000u)
            ring = p;
        else
            munmap(p, RING_SIZE);
    }
    return ring;
}

void *FindWindow(const char *class_name, const char *title)
{
    (void)class_name;
    Display *dpy = get_display();
    if (!dpy || !title)
        return NULL;
    Window level[4096], next[4096];
    int count = 1, next_count;
    level[0] = DefaultRootWindow(dpy);
    while (count > 0) {
        next_count = 0;
        for (int i = 0; i < count; i++) {
            Window root, parent, *children = NULL;
            unsigned int n = 0;
            char *name = NULL;
            if (XFetchName(dpy, level[i], &name) && name) {
                int same = strcmp(name, title) == 0;
                XFree(name);
                if (same && XQueryTree(dpy, level[i], &root, &parent, &children, &n) && n > 0) {
                    Window first = children[0];
                    XFree(children);
                    return (void *)(uintptr_t)first;
                }
            }
            if (XQueryTree(dpy, level[i], &root, &parent, &children, &n)) {
                for (unsigned int c = 0; c < n && next_count < 4096; c++)
                    next[next_count++] = children[c];
                if (children)
                    XFree(children);
            }
        }
        memcpy(level, next, next_count * sizeof(Window));
        count = next_count;
    }
    return NULL;
}

int SendMessage(void *hwnd, int msg, void *wparam, const char *text)
{
    Display *dpy = get_display();
    char *buffer = get_ring();
    size_t len = text ? strlen(text) + 1 : 1;
    if (!dpy || !buffer || len > RING_SIZE)
        return 0;
    if (ring_used + len > RING_SIZE)
        ring_used = 0;
    char *copy = buffer + ring_used;
    memcpy(copy, text ? text : "", len);
    ring_used += len;

    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = (Window)(uintptr_t)hwnd;
    ev.xclient.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)(uintptr_t)hwnd;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = (long)(uintptr_t)wparam;
    ev.xclient.data.l[3] = (long)(uintptr_t)copy;
    XSendEvent(dpy, ev.xclient.window, False, NoEventMask, &ev);
    XFlush(dpy);
    return 0;
}
