/*
 * Stands in for the Windows DLL functions System Nucleus calls: shell32 SHEmptyRecycleBin,
 * user32 LockWorkStation, ExitWindowsEx and ChangeDisplaySettingsW, powrprof SetSuspendState.
 * Mono's <dllmap> in the program's .config sends those DLLs here.
 * The recycle bin is this user's trash folder ($XDG_DATA_HOME/Trash, else ~/.local/share/Trash)
 * and is really emptied. Lock, log off, restart, shut down, sleep, hibernate and display mode
 * changes are only recorded, one line each, in the log named by SN_STUB_LOG (default
 * ~/.local/share/SystemNucleus/windows-host.log), the same log the stand-in programs write.
 */
#define _XOPEN_SOURCE 500
#include <ftw.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

static void record(const char *format, ...)
{
    char path[4096];
    const char *log = getenv("SN_STUB_LOG");
    if (log == NULL || *log == '\0') {
        const char *home = getenv("HOME");
        snprintf(path, sizeof path, "%s/.local/share/SystemNucleus/windows-host.log", home ? home : ".");
        for (char *p = strchr(path + 1, '/'); p != NULL; p = strchr(p + 1, '/')) {
            *p = '\0';
            mkdir(path, 0700);
            *p = '/';
        }
        log = path;
    }
    FILE *f = fopen(log, "a");
    if (f == NULL)
        return;
    va_list args;
    va_start(args, format);
    vfprintf(f, format, args);
    va_end(args);
    fputc('\n', f);
    fclose(f);
}

static int remove_entry(const char *path, const struct stat *st, int flag, struct FTW *ftw)
{
    /* Level 0 is Trash/files or Trash/info itself, which stays. */
    return ftw->level > 0 ? remove(path) : 0;
}

/* HRESULT SHEmptyRecycleBinW(HWND, LPCWSTR pszRootPath, DWORD dwFlags): the root path and
 * flags (confirmation, progress, sound) do not apply to the one trash folder here. */
unsigned int SHEmptyRecycleBinW(void *hwnd, const void *root, unsigned int flags)
{
    char trash[4096], dir[4200];
    const char *data = getenv("XDG_DATA_HOME");
    if (data != NULL && *data != '\0')
        snprintf(trash, sizeof trash, "%s/Trash", data);
    else
        snprintf(trash, sizeof trash, "%s/.local/share/Trash", getenv("HOME") ? getenv("HOME") : ".");
    int failed = 0;
    const char *parts[] = { "files", "info" };
    for (int i = 0; i < 2; i++) {
        snprintf(dir, sizeof dir, "%s/%s", trash, parts[i]);
        struct stat st;
        if (stat(dir, &st) == 0 && nftw(dir, remove_entry, 16, FTW_DEPTH | FTW_PHYS) != 0)
            failed = 1;
    }
    return failed ? 0x80004005u /* E_FAIL */ : 0u /* S_OK */;
}

/* BOOL LockWorkStation(void) */
int LockWorkStation(void)
{
    record("LockWorkStation");
    return 1;
}

/* BOOL ExitWindowsEx(UINT uFlags, DWORD dwReason): 0 log off, 2 reboot, 8 power off. */
int ExitWindowsEx(unsigned int flags, unsigned int reason)
{
    record("ExitWindowsEx flags=0x%x reason=0x%x", flags, reason);
    return 1;
}

/* DEVMODEW up to the screen size (the rest of its 220 bytes is not read here). */
struct devmode {
    unsigned short device_name[32];
    unsigned short spec_version, driver_version, size, driver_extra;
    unsigned int fields;
    int position_x, position_y;
    unsigned int display_orientation, display_fixed_output;
    short color, duplex, y_resolution, tt_option, collate;
    unsigned short form_name[32];
    unsigned short log_pixels;
    unsigned int bits_per_pel, pels_width, pels_height;
};

/* LONG ChangeDisplaySettingsW(DEVMODEW *lpDevMode, DWORD dwFlags): DISP_CHANGE_SUCCESSFUL (0);
 * DM_PELSWIDTH 0x80000 and DM_PELSHEIGHT 0x100000 mark the size as set. */
int ChangeDisplaySettingsW(const struct devmode *mode, unsigned int flags)
{
    if (mode == NULL)
        record("ChangeDisplaySettingsW default flags=0x%x", flags);
    else if ((mode->fields & 0x180000u) == 0x180000u)
        record("ChangeDisplaySettingsW %ux%u flags=0x%x", mode->pels_width, mode->pels_height, flags);
    else
        record("ChangeDisplaySettingsW fields=0x%x flags=0x%x", mode->fields, flags);
    return 0;
}

/* BOOLEAN SetSuspendState(BOOLEAN bHibernate, BOOLEAN bForce, BOOLEAN bWakeupEventsDisabled) */
unsigned char SetSuspendState(unsigned char hibernate, unsigned char force, unsigned char wakeup_events_disabled)
{
    record("SetSuspendState hibernate=%d force=%d wakeupEventsDisabled=%d", hibernate, force, wakeup_events_disabled);
    return 1;
}
