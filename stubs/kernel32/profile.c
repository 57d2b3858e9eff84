/*
 * Stand-in for the Windows profile API of kernel32.dll (GetPrivateProfileString and
 * WritePrivateProfileString), which Linux does not have. It is built into libkernel32.so beside
 * iTranslator.exe and mapped by the <dllmap> in App.config; strings arrive as UTF-8.
 * Section and key names match without regard to case, and a backslash in the file name is a
 * directory separator, as on Windows.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Where a key stands in the text of an INI file. */
struct entry {
	const char *line, *end;     /* the key's line, up to its '\n' or NUL; line is NULL when missing */
	const char *value;
	size_t value_len;
	const char *section_end;    /* where a new key of the section goes; NULL when the section is missing */
};

static char *unix_path(const char *file)
{
	char *path = strdup(file), *p;
	for (p = path; *p; p++)
		if (*p == '\\')
			*p = '/';
	return path;
}

static char *read_all(const char *file)
{
	char *path = unix_path(file), *text;
	FILE *f = fopen(path, "rb");
	long size;
	free(path);
	if (!f)
		return NULL;
	fseek(f, 0, SEEK_END);
	size = ftell(f);
	rewind(f);
	text = malloc(size + 1);
	text[fread(text, 1, size, f)] = '\0';
	fclose(f);
	return text;
}

static const char *trim(const char *s, size_t *len)
{
	while (*len && isspace((unsigned char)*s)) {
		s++;
		(*len)--;
	}
	while (*len && isspace((unsigned char)s[*len - 1]))
		(*len)--;
	return s;
}

static int same(const char *s, size_t len, const char *name)
{
	return strlen(name) == len && strncasecmp(s, name, len) == 0;
}

static void find(const char *text, const char *section, const char *key, struct entry *e)
{
	const char *line, *end, *s, *mark;
	size_t len;
	int inside = 0;

	memset(e, 0, sizeof *e);
	for (line = text; *line; line = *end ? end + 1 : end) {
		end = strchr(line, '\n');
		if (!end)
			end = line + strlen(line);
		len = end - line;
		s = trim(line, &len);
		if (len && *s == '[') {
			if (inside)
				return;
			mark = memchr(s, ']', len);
			len = mark ? (size_t)(mark - s - 1) : len - 1;
			s = trim(s + 1, &len);
			inside = same(s, len, section);
			if (inside)
				e->section_end = *end ? end + 1 : end;
			continue;
		}
		if (!inside || !len)
			continue;
		e->section_end = *end ? end + 1 : end;
		mark = memchr(s, '=', len);
		if (!mark)
			continue;
		e->value_len = s + len - (mark + 1);
		e->value = trim(mark + 1, &e->value_len);
		len = mark - s;
		s = trim(s, &len);
		if (same(s, len, key)) {
			e->line = line;
			e->end = end;
			return;
		}
	}
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
	char *buffer, unsigned int size, const char *file)
{
	char *text = read_all(file);
	const char *value = def ? def : "";
	size_t len = strlen(value);
	struct entry e;

	if (text) {
		find(text, section, key, &e);
		if (e.line) {
			value = e.value;
			len = e.value_len;
		}
	}
	if (size == 0)
		len = 0;
	else {
		if (len > size - 1)
			len = size - 1;
		memcpy(buffer, value, len);
		buffer[len] = '\0';
	}
	free(text);
	return len;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
	const char *file)
{
	char *text = read_all(file), *path = unix_path(file);
	struct entry e;
	FILE *f;

	if (!text)
		text = strdup("");
	find(text, section, key, &e);
	f = fopen(path, "wb");
	free(path);
	if (!f) {
		free(text);
		return 0;
	}
	if (e.line) {
		fwrite(text, 1, e.line - text, f);
		fprintf(f, "%s=%s%s", key, value, e.end);
	} else if (e.section_end) {
		fwrite(text, 1, e.section_end - text, f);
		if (e.section_end[-1] != '\n')
			fputc('\n', f);
		fprintf(f, "%s=%s\n%s", key, value, e.section_end);
	} else {
		fputs(text, f);
		if (*text && text[strlen(text) - 1] != '\n')
			fputc('\n', f);
		fprintf(f, "[%s]\n%s=%s\n", section, key, value);
	}
	free(text);
	return fclose(f) == 0;
}
