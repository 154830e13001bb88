/*
 * Stand-in for user32.dll (Windows) as Brimeto.CheckForUpdates calls it, built to libuser32.so.
 *
 * RegisterWindowMessage: one message id per name for the whole X session: 0xC000 plus the X atom
 * of the name (XInternAtom gives every client the same atom for the same name), as Windows gives
 * ids from 0xC000 up. Without a display a hash of the name stands in.
 * PostMessage(HWND_BROADCAST, ...): sends the message to every window of the display as the
 * ClientMessage that Mono's Windows Forms (XplatUIX11) reads as a posted message, so the window
 * procedure of each Mono form gets it. Other handles get the message alone.
 */
#include <X11/Xlib.h>
#include <string.h>

#define HWND_BROADCAST ((long)0xffff)

int RegisterWindowMessage(const char *name)
{
    unsigned int hash = 5381;
    Display *display;
    if (name == NULL || *name == 0)
        return 0;
    display = XOpenDisplay(NULL);
    if (display != NULL)
    {
        Atom atom = XInternAtom(display, name, False);
        XCloseDisplay(display);
        return 0xC000 + (int)(atom & 0x3FFF);
    }
    while (*name)
        hash = hash * 33 + (unsigned char)*name++;
    return 0xC000 + (int)(hash & 0x3FFF);
}

static void post(Display *display, Atom post_atom, Window window, long msg, long wparam, long lparam)
{
    XEvent ev;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.display = display;
    ev.xclient.window = window;
    ev.xclient.message_type = post_atom;
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)window;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = wparam;
    ev.xclient.data.l[3] = lparam;
    XSendEvent(display, window, False, NoEventMask, &ev);
}

static void post_tree(Display *display, Atom post_atom, Window window, long msg, long wparam, long lparam)
{
    Window root, parent, *children = NULL;
    unsigned int count = 0, i;
    if (!XQueryTree(display, window, &root, &parent, &children, &count))
        return;
    for (i = 0; i < count; i++)
    {
        post(display, post_atom, children[i], msg, wparam, lparam);
        post_tree(display, post_atom, children[i], msg, wparam, lparam);
    }
    if (children)
        XFree(children);
}

int PostMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    Display *display = XOpenDisplay(NULL);
    Atom post_atom;
    if (display == NULL)
        return 0;
    /* The atom that Mono's X11 driver interns for its posted messages. */
    post_atom = XInternAtom(display, "_SWF_PostMessageAtom", False);
    if ((long)hwnd == HWND_BROADCAST)
        post_tree(display, post_atom, DefaultRootWindow(display), msg, (long)wparam, (long)lparam);
    else
        post(display, post_atom, (Window)hwnd, msg, (long)wparam, (long)lparam);
    XCloseDisplay(display);
    return 1;
}
