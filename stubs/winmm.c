/*
 * Stand-in for Windows' winmm.dll, for running WelraVia on Linux under Mono: it plays no sound.
 * Only mciSendString, as CMidi calls it, is here. It writes each command to standard error,
 * keeps which aliases are open and answers as MCI does:
 *   open "FILE" alias NAME  0, 275 (no such FILE) or 289 (NAME is already open)
 *   play NAME, stop NAME    0, or 263 (NAME is not open)
 *   close NAME              frees NAME: 0, or 263 (NAME is not open)
 * The project's build compiles it into libwinmm.so beside WelraVia.exe, where Mono finds it.
 */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_DUPLICATE_ALIAS 289
#define MCIERR_OUT_OF_MEMORY 264

#define ALIAS_MAX 8
#define ALIAS_LEN 64

static char aliases[ALIAS_MAX][ALIAS_LEN];

/* The slot that holds name; an empty name finds a free slot. -1 when there is none. */
static int find_alias(const char *name)
{
    for (int i = 0; i < ALIAS_MAX; i++) {
        if (strcmp(aliases[i], name) == 0) {
            return i;
        }
    }
    return -1;
}

int mciSendString(const char *command, char *buffer, int size, void *callback)
{
    char verb[16] = "", name[ALIAS_LEN] = "", file[1024] = "";
    int slot;

    fprintf(stderr, "winmm: %s\n", command);
    sscanf(command, "%15s %63s", verb, name);

    if (strcmp(verb, "open") == 0) {
        name[0] = '\0';
        sscanf(command, "open \"%1023[^\"]\" alias %63s", file, name);
        if (file[0] == '\0' || access(file, F_OK) != 0) {
            return MCIERR_FILE_NOT_FOUND;
        }
        if (name[0] == '\0' || find_alias(name) >= 0) {
            return MCIERR_DUPLICATE_ALIAS;
        }
        slot = find_alias("");
        if (slot < 0) {
            return MCIERR_OUT_OF_MEMORY;
        }
        strcpy(aliases[slot], name);
        return 0;
    }

    if (strcmp(verb, "play") != 0 && strcmp(verb, "stop") != 0 && strcmp(verb, "close") != 0) {
        return MCIERR_UNRECOGNIZED_COMMAND;
    }
    slot = find_alias(name);
    if (name[0] == '\0' || slot < 0) {
        return MCIERR_INVALID_DEVICE_NAME;
    }
    if (strcmp(verb, "close") == 0) {
        aliases[slot][0] = '\0';
    }
    return 0;
}
