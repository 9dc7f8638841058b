/*
 * Stand-in for hhctrl.ocx, Windows' HTML Help viewer, which does not exist outside Windows; only
 * HtmlHelpW, which IxmeRa.StdLib (IxmeRaStdlib/src/Stdlib/W32/HelpApi.cs) declares. There is no help
 * viewer here, so no help window opens: every command (show a topic, show the contents, define a
 * window type) returns NULL, as HtmlHelp does when it cannot open the help file.
 * Built as libhhctrl.so; IxmeRa.StdLib.dll.config maps "hhctrl.ocx" to it.
 */
#include <stddef.h>

void *HtmlHelpW(void *hwndCaller, const void *file, unsigned int command, void *data)
{
    return NULL;
}
