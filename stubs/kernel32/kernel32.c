/* Stand-in for the two INI calls of Windows' kernel32 that LoginDialog imports
 * (GetPrivateProfileString, WritePrivateProfileString), built as libkernel32.so so that
 * Mono finds it for DllImport("kernel32"). Files hold "[section]" lines and "key=value"
 * lines; sections and keys match without regard to case; '\' in a path is taken as '/'. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

#define LINE 1024

static void unix_path(const char *path, char *out, size_t size)
{
    size_t i;
    for (i = 0; path[i] && i < size - 1; i++)
        out[i] = path[i] == '\\' ? '/' : path[i];
    out[i] = 0;
}

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = 0;
    return s;
}

/* 1 when line is the header of section; 0 when another header; -1 when no header */
static int is_section(char *line, const char *section)
{
    char *s = trim(line), *close;
    if (*s != '[' || !(close = strchr(s, ']'))) return -1;
    *close = 0;
    return strcasecmp(trim(s + 1), section) == 0;
}

/* value of key when line is "key=value", else NULL */
static char *key_value(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (!eq) return NULL;
    *eq = 0;
    return strcasecmp(trim(line), key) == 0 ? trim(eq + 1) : NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    char file[LINE], line[LINE], copy[LINE], *value;
    const char *found = def ? def : "";
    int inside = 0, h;
    FILE *f;
    unix_path(path, file, sizeof file);
    if ((f = fopen(file, "r"))) {
        while (fgets(line, sizeof line, f)) {
            strcpy(copy, line);
            if ((h = is_section(copy, section)) >= 0) inside = h;
            else if (inside && (value = key_value(line, key))) { found = value; break; }
        }
        fclose(f);
    }
    strncpy(ret, found, size - 1);
    ret[size - 1] = 0;
    return (int)strlen(ret);
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    char file[LINE], line[LINE], copy[LINE], *text = NULL;
    size_t len = 0;
    int inside = 0, seen = 0, done = 0, h;
    FILE *f;
    unix_path(path, file, sizeof file);
    if ((f = fopen(file, "r"))) {  /* the file is read whole, then written anew */
        while (fgets(line, sizeof line, f)) {
            text = realloc(text, len + strlen(line) + 1);
            strcpy(text + len, line);
            len += strlen(line);
        }
        fclose(f);
    }
    if (!(f = fopen(file, "w"))) { free(text); return 0; }
    for (char *next, *at = text; at && *at; at = next) {
        next = strchr(at, '\n');
        next = next ? next + 1 : at + strlen(at);
        snprintf(line, sizeof line, "%.*s", (int)(next - at), at);
        strcpy(copy, line);
        if ((h = is_section(copy, section)) >= 0) {
            if (inside && !done) { fprintf(f, "%s=%s\n", key, val); done = 1; }
            inside = h;
            seen |= h;
        } else if (inside && !done && key_value(copy, key)) {
            fprintf(f, "%s=%s\n", key, val);
            done = 1;
            continue;
        }
        fputs(line, f);
        if (next[0] == 0 && next[-1] != '\n') fputc('\n', f);
    }
    if (!seen) fprintf(f, "[%s]\n", section);
    if (!done) fprintf(f, "%s=%s\n", key, val);
    fclose(f);
    free(text);
    return 1;
}
