/*
 * Stand-in for the Windows profile (INI file) functions of kernel32:
 * GetPrivateProfileStringA and WritePrivateProfileStringA.
 *
 * Build: gcc -shared -fPIC -O2 -o stubs/ini/libprofile.so stubs/ini/profile.c
 * Use:   LD_PRELOAD=/path/to/libprofile.so mono RegPro.exe
 * Mono sends DllImport("kernel32.dll") to __Internal, so the preloaded symbols are found;
 * for a CharSet.Ansi import Mono tries the plain name first, then the name + "A".
 *
 * Only what RegPro calls: read a value (or the key names of a section when the key is NULL),
 * write a value, delete a key (NULL value). Strings are UTF-8 bytes.
 * File format: lines "[section]" and "key=value"; other lines are kept as they are.
 * Section and key names match case-insensitively. '\' in the file path is read as '/'.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct {
    char **lines;   /* each line without its line end */
    int count;
} Ini;

static char *path_of(const char *file)
{
    char *p = strdup(file), *c;
    for (c = p; *c; c++)
        if (*c == '\\') *c = '/';
    return p;
}

static void load(const char *file, Ini *ini)
{
    char *path = path_of(file);
    FILE *f = fopen(path, "rb");
    char *data = NULL, *p;
    long n = 0;
    int cap = 0;

    ini->lines = NULL;
    ini->count = 0;
    free(path);
    if (!f) return;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    data = malloc(n + 1);
    n = (long)fread(data, 1, n, f);
    data[n] = '\0';
    fclose(f);

    p = data;
    while (*p) {
        char *end = strchr(p, '\n');
        size_t len = end ? (size_t)(end - p) : strlen(p);
        char *line = malloc(len + 1);
        memcpy(line, p, len);
        line[len] = '\0';
        if (len > 0 && line[len - 1] == '\r') line[len - 1] = '\0';
        if (ini->count == cap) {
            cap = cap ? cap * 2 : 16;
            ini->lines = realloc(ini->lines, cap * sizeof(char *));
        }
        ini->lines[ini->count++] = line;
        p = end ? end + 1 : p + len;
    }
    free(data);
}

static int save(const char *file, Ini *ini)
{
    char *path = path_of(file);
    FILE *f = fopen(path, "wb");
    int i;

    free(path);
    if (!f) return 0;
    for (i = 0; i < ini->count; i++)
        fprintf(f, "%s\r\n", ini->lines[i]);
    fclose(f);
    return 1;
}

static void release(Ini *ini)
{
    int i;
    for (i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

static void insert_line(Ini *ini, int at, char *line)
{
    ini->lines = realloc(ini->lines, (ini->count + 1) * sizeof(char *));
    memmove(ini->lines + at + 1, ini->lines + at, (ini->count - at) * sizeof(char *));
    ini->lines[at] = line;
    ini->count++;
}

static int is_space(char c) { return c == ' ' || c == '\t'; }

/* Copies s[0..len) without surrounding spaces into a new string. */
static char *trimmed(const char *s, size_t len)
{
    char *r;
    while (len > 0 && is_space(*s)) { s++; len--; }
    while (len > 0 && is_space(s[len - 1])) len--;
    r = malloc(len + 1);
    memcpy(r, s, len);
    r[len] = '\0';
    return r;
}

/* The section name of a "[name]" line, or NULL. */
static char *section_name(const char *line)
{
    const char *close;
    while (is_space(*line)) line++;
    if (*line != '[') return NULL;
    close = strchr(line, ']');
    if (!close) return NULL;
    return trimmed(line + 1, close - line - 1);
}

/* The key name of a "key=value" line, or NULL. */
static char *key_name(const char *line)
{
    const char *eq = strchr(line, '=');
    const char *s = line;
    while (is_space(*s)) s++;
    if (!eq || *s == ';' || *s == '[') return NULL;
    return trimmed(line, eq - line);
}

/* Index of the "[section]" line, or -1. */
static int find_section(Ini *ini, const char *section)
{
    int i;
    for (i = 0; i < ini->count; i++) {
        char *name = section_name(ini->lines[i]);
        int same = name && strcasecmp(name, section) == 0;
        free(name);
        if (same) return i;
    }
    return -1;
}

/* Index of the line after the last line of the section that starts at line sec. */
static int section_end(Ini *ini, int sec)
{
    int i;
    for (i = sec + 1; i < ini->count; i++) {
        char *name = section_name(ini->lines[i]);
        free(name);
        if (name) break;
    }
    return i;
}

/* Index of the key's line in the section starting at line sec, or -1. */
static int find_key(Ini *ini, int sec, const char *key)
{
    int i, end = section_end(ini, sec);
    for (i = sec + 1; i < end; i++) {
        char *name = key_name(ini->lines[i]);
        int same = name && strcasecmp(name, key) == 0;
        free(name);
        if (same) return i;
    }
    return -1;
}

unsigned int GetPrivateProfileStringA(const char *section, const char *key, const char *def,
                                      char *buf, unsigned int size, const char *file)
{
    Ini ini;
    int sec;
    unsigned int n = 0;

    if (!buf || size == 0) return 0;
    load(file, &ini);
    sec = section ? find_section(&ini, section) : -1;

    if (!key) {
        /* Key names of the section, each followed by '\0', then one more '\0'. */
        int i, end = sec < 0 ? sec : section_end(&ini, sec);
        int cut = 0;
        for (i = sec + 1; sec >= 0 && i < end && !cut; i++) {
            char *name = key_name(ini.lines[i]);
            if (name) {
                size_t len = strlen(name) + 1;
                if (n + len + 1 > size) {       /* does not fit: cut to the buffer */
                    len = size >= n + 2 ? size - n - 2 : 0;
                    cut = 1;
                }
                memcpy(buf + n, name, len);
                n += (unsigned int)len;
                free(name);
            }
        }
        if (cut && size >= 2) {
            buf[size - 2] = '\0';
            buf[size - 1] = '\0';
            n = size - 2;
        } else {
            buf[n] = '\0';
        }
        if (n == 0 && size >= 2) buf[1] = '\0';
    } else {
        char *value = NULL;
        const char *src;
        int line = sec < 0 ? -1 : find_key(&ini, sec, key);
        if (line >= 0) {
            const char *eq = strchr(ini.lines[line], '=');
            value = trimmed(eq + 1, strlen(eq + 1));
        }
        src = value ? value : (def ? def : "");
        n = (unsigned int)strlen(src);
        if (n > size - 1) n = size - 1;
        memcpy(buf, src, n);
        buf[n] = '\0';
        free(value);
    }
    release(&ini);
    return n;
}

int WritePrivateProfileStringA(const char *section, const char *key, const char *value,
                               const char *file)
{
    Ini ini;
    int sec, line, ok;
    char *text = NULL;

    if (!section || !key || !file) return 0;
    load(file, &ini);
    if (value) {
        text = malloc(strlen(key) + strlen(value) + 2);
        sprintf(text, "%s=%s", key, value);
    }

    sec = find_section(&ini, section);
    line = sec < 0 ? -1 : find_key(&ini, sec, key);
    if (line >= 0) {
        free(ini.lines[line]);
        if (text) {
            ini.lines[line] = text;
        } else {
            memmove(ini.lines + line, ini.lines + line + 1, (ini.count - line - 1) * sizeof(char *));
            ini.count--;
        }
    } else if (text && sec >= 0) {
        /* After the last non-blank line of the section. */
        int at = section_end(&ini, sec);
        while (at > sec + 1 && ini.lines[at - 1][strspn(ini.lines[at - 1], " \t")] == '\0')
            at--;
        insert_line(&ini, at, text);
    } else if (text) {
        char *head = malloc(strlen(section) + 3);
        sprintf(head, "[%s]", section);
        insert_line(&ini, ini.count, head);
        insert_line(&ini, ini.count, text);
    }
    ok = save(file, &ini);
    release(&ini);
    return ok;
}
