/* Stand-in for winmm.dll's mciSendString. The sound device is not rebuilt: this plays nothing.
   It keeps which aliases are open, and answers MCI's error codes as Windows does for a
   missing file, a taken or unknown alias and an unknown command. Windows' backslashes in a path
   are read as this machine's slashes. */
#include <string.h>
#include <unistd.h>

#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_DUPLICATE_ALIAS 289
#define MCIERR_OUT_OF_MEMORY 264
#define SLOTS 64
#define LENGTH 1024

static char aliases[SLOTS][LENGTH];

static int find(const char *alias)
{
    for (int i = 0; i < SLOTS; i++)
        if (aliases[i][0] && strcmp(aliases[i], alias) == 0)
            return i;
    return -1;
}

/* Copies the next word, or the next "quoted text", from *text into word. */
static void next_word(const char **text, char *word)
{
    const char *p = *text;
    size_t n = 0;
    while (*p == ' ')
        p++;
    char end = ' ';
    if (*p == '"')
        end = *p++;
    while (*p && *p != end && n < LENGTH - 1)
        word[n++] = *p++;
    if (*p == end && end == '"')
        p++;
    word[n] = 0;
    *text = p;
}

int mciSendString(const char *command, char *returned, unsigned int returnedLength, void *callback)
{
    char verb[LENGTH], name[LENGTH], word[LENGTH];
    const char *p = command;
    (void)callback;
    if (returned && returnedLength)
        returned[0] = 0;
    next_word(&p, verb);
    next_word(&p, name);
    if (strcmp(verb, "open") == 0)
    {
        for (char *c = name; *c; c++)
            if (*c == '\\')
                *c = '/';
        if (access(name, R_OK) != 0)
            return MCIERR_FILE_NOT_FOUND;
        const char *alias = name;
        for (next_word(&p, word); word[0]; next_word(&p, word))
            if (strcmp(word, "alias") == 0)
            {
                next_word(&p, word);
                alias = word;
                break;
            }
        if (find(alias) >= 0)
            return MCIERR_DUPLICATE_ALIAS;
        for (int i = 0; i < SLOTS; i++)
            if (!aliases[i][0])
            {
                strcpy(aliases[i], alias);
                return 0;
            }
        return MCIERR_OUT_OF_MEMORY;
    }
    int slot = find(name);
    if (strcmp(verb, "play") != 0 && strcmp(verb, "close") != 0)
        return MCIERR_UNRECOGNIZED_COMMAND;
    if (slot < 0)
        return MCIERR_INVALID_DEVICE_NAME;
    if (strcmp(verb, "close") == 0)
        aliases[slot][0] = 0;
    return 0;
}
