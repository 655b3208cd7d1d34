/* Stand-in for the Windows kernel32 profile (INI) API, which does not exist under Mono on Linux.
 * It implements only the functions that the program calls: GetPrivateProfileString,
 * WritePrivateProfileStringW and WritePrivateProfileSection. Paths are read as Windows reads
 * them: a backslash is a folder separator. It also defines fopen (and fopen64), mapping
 * backslashes to slashes, for the image loader that MONO_IOMAP does not reach; the start
 * command puts this library in LD_PRELOAD for that. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <ctype.h>

typedef FILE *(*fopen_fn)(const char *, const char *);

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static FILE *open_mapped(const char *name, const char *path, const char *mode)
{
    static fopen_fn real[2];
    int i = strcmp(name, "fopen") == 0 ? 0 : 1;
    if (!real[i])
        real[i] = (fopen_fn)dlsym(RTLD_NEXT, name);
    if (!path || !strchr(path, '\\'))
        return real[i](path, mode);
    char *p = unix_path(path);
    FILE *f = real[i](p, mode);
    free(p);
    return f;
}

FILE *fopen(const char *path, const char *mode) { return open_mapped("fopen", path, mode); }
FILE *fopen64(const char *path, const char *mode) { return open_mapped("fopen64", path, mode); }

/* The whole file as lines; NULL when it cannot be read. */
typedef struct { char **line; int count; } Lines;

static Lines read_lines(const char *file)
{
    Lines l = { NULL, 0 };
    char *p = unix_path(file);
    FILE *f = fopen(p, "r");
    free(p);
    if (!f)
        return l;
    char buf[4096];
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        l.line = realloc(l.line, sizeof(char *) * (l.count + 1));
        l.line[l.count++] = strdup(buf);
    }
    fclose(f);
    return l;
}

static void free_lines(Lines *l)
{
    for (int i = 0; i < l->count; i++)
        free(l->line[i]);
    free(l->line);
}

static int write_lines(const char *file, Lines *l)
{
    char *p = unix_path(file);
    FILE *f = fopen(p, "w");
    free(p);
    if (!f)
        return 0;
    for (int i = 0; i < l->count; i++)
        if (l->line[i])
            fprintf(f, "%s\r\n", l->line[i]);
    fclose(f);
    return 1;
}

static const char *skip_space(const char *s)
{
    while (*s && isspace((unsigned char)*s))
        s++;
    return s;
}

/* The section name when the line is a header, else NULL; the result is freshly allocated. */
static char *section_of(const char *line)
{
    const char *s = skip_space(line), *e;
    if (*s != '[' || !(e = strchr(s, ']')))
        return NULL;
    return strndup(s + 1, e - s - 1);
}

/* Length of the key on a "key=value" line, trailing blanks cut; -1 when the line has none. */
static int key_length(const char *line)
{
    const char *eq = strchr(line, '=');
    if (!eq || *skip_space(line) == ';')
        return -1;
    int n = eq - line;
    while (n > 0 && isspace((unsigned char)line[n - 1]))
        n--;
    return n;
}

static int key_is(const char *line, const char *key)
{
    const char *s = skip_space(line);
    int n = key_length(s);
    return n >= 0 && (int)strlen(key) == n && strncasecmp(s, key, n) == 0;
}

/* Index of the section header, or -1. */
static int find_section(Lines *l, const char *section)
{
    for (int i = 0; i < l->count; i++) {
        char *name = section_of(l->line[i]);
        int found = name && strcasecmp(name, section) == 0;
        free(name);
        if (found)
            return i;
    }
    return -1;
}

/* Index just past the section's last line. */
static int section_end(Lines *l, int header)
{
    int i = header + 1;
    for (; i < l->count; i++) {
        char *name = section_of(l->line[i]);
        free(name);
        if (name)
            break;
    }
    return i;
}

static int copy_out(char *out, int size, const char *text, int len)
{
    if (size <= 0)
        return 0;
    if (len > size - 1)
        len = size - 1;
    memcpy(out, text, len);
    out[len] = 0;
    return len;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *out, int size,
                            const char *file)
{
    Lines l = read_lines(file);
    int header = section ? find_section(&l, section) : -1;
    int result = -1;
    if (header >= 0) {
        int end = section_end(&l, header);
        if (!key) {
            /* Each key ended by a NUL, the list by a second one. */
            int pos = 0;
            for (int i = header + 1; i < end && size > 1; i++) {
                const char *s = skip_space(l.line[i]);
                int n = key_length(s);
                if (n <= 0)
                    continue;
                if (pos + n + 1 > size - 1)
                    n = size - 2 - pos;
                if (n <= 0)
                    break;
                memcpy(out + pos, s, n);
                pos += n;
                out[pos++] = 0;
            }
            if (size > 0)
                out[pos < size ? pos : size - 1] = 0;
            result = pos;
        } else {
            for (int i = header + 1; i < end; i++) {
                if (!key_is(l.line[i], key))
                    continue;
                const char *v = skip_space(strchr(l.line[i], '=') + 1);
                int n = strlen(v);
                while (n > 0 && isspace((unsigned char)v[n - 1]))
                    n--;
                result = copy_out(out, size, v, n);
                break;
            }
        }
    }
    if (result < 0)
        result = copy_out(out, size, def ? def : "", def ? strlen(def) : 0);
    free_lines(&l);
    return result;
}

static char *utf8_of(const uint16_t *w)
{
    if (!w)
        return NULL;
    size_t n = 0;
    while (w[n])
        n++;
    char *s = malloc(n * 3 + 1), *o = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) {
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
            s = realloc(s, n * 3 + 2);
        }
        if (c < 0x80) *o++ = c;
        else if (c < 0x800) { *o++ = 0xC0 | (c >> 6); *o++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *o++ = 0xE0 | (c >> 12); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
        else { *o++ = 0xF0 | (c >> 18); *o++ = 0x80 | ((c >> 12) & 0x3F); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
    }
    *o = 0;
    return s;
}

static void insert_line(Lines *l, int at, char *text)
{
    l->line = realloc(l->line, sizeof(char *) * (l->count + 1));
    memmove(l->line + at + 1, l->line + at, sizeof(char *) * (l->count - at));
    l->line[at] = text;
    l->count++;
}

static char *header_line(const char *section)
{
    char *h = malloc(strlen(section) + 3);
    sprintf(h, "[%s]", section);
    return h;
}

/* A missing key deletes the section, a missing value deletes the key. */
static int write_string(const char *section, const char *key, const char *value, const char *file)
{
    Lines l = read_lines(file);
    int header = find_section(&l, section);
    if (header < 0 && key && value) {
        insert_line(&l, l.count, header_line(section));
        header = l.count - 1;
    }
    if (header >= 0) {
        int end = section_end(&l, header);
        if (!key) {
            for (int i = header; i < end; i++) {
                free(l.line[i]);
                l.line[i] = NULL;
            }
        } else {
            int i = header + 1;
            while (i < end && !key_is(l.line[i], key))
                i++;
            char *entry = NULL;
            if (value) {
                entry = malloc(strlen(key) + strlen(value) + 2);
                sprintf(entry, "%s=%s", key, value);
            }
            if (i < end) {
                free(l.line[i]);
                l.line[i] = entry;
            } else if (entry) {
                insert_line(&l, end, entry);
            }
        }
    }
    int ok = write_lines(file, &l);
    free_lines(&l);
    return ok;
}

int64_t WritePrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *value,
                                   const uint16_t *file)
{
    char *s = utf8_of(section), *k = utf8_of(key), *v = utf8_of(value), *f = utf8_of(file);
    int ok = s && f && write_string(s, k, v, f);
    free(s); free(k); free(v); free(f);
    return ok;
}

/* The section's lines become the given "key=value" lines, separated by NULs or line breaks. */
int WritePrivateProfileSection(const char *section, const char *entries, const char *file)
{
    if (!section || !file)
        return 0;
    write_string(section, NULL, NULL, file);
    Lines l = read_lines(file);
    insert_line(&l, l.count, header_line(section));
    char *copy = strdup(entries ? entries : ""), *save = NULL;
    for (char *e = strtok_r(copy, "\r\n", &save); e; e = strtok_r(NULL, "\r\n", &save))
        insert_line(&l, l.count, strdup(e));
    free(copy);
    int ok = write_lines(file, &l);
    free_lines(&l);
    return ok;
}
