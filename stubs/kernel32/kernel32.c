/*
 * Stand-in for kernel32.dll's private-profile (INI file) calls, which Linux does not have.
 * Built by gcc into kernel32stub.so beside the assemblies that call it and found through the
 * Mono <dllmap dll="i:kernel32.dll"> of their .config. It does the real INI work:
 * sections and keys are matched without regard to case, and a write keeps the rest of the file
 * as it was. A '\' in a file name is taken as '/', as MONO_IOMAP=all does for managed calls.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

struct hit {
	long sec_body;	/* offset after the section's header line; -1: no such section */
	long sec_end;	/* offset after the section's last non-blank line */
	long line;	/* offset of the key's line; -1: no such key */
	long line_end;	/* offset after that line's break */
	long val, val_len;
};

static char *unix_path(const char *name)
{
	char *p = strdup(name), *c;
	for (c = p; *c; c++)
		if (*c == '\\')
			*c = '/';
	return p;
}

/* The whole file, NUL-terminated; an empty text when it cannot be read. */
static char *load(const char *path, long *n)
{
	FILE *f = fopen(path, "rb");
	char *t;
	*n = 0;
	if (f) {
		fseek(f, 0, SEEK_END);
		*n = ftell(f);
		fseek(f, 0, SEEK_SET);
	}
	t = malloc(*n + 1);
	if (f) {
		*n = (long)fread(t, 1, *n, f);
		fclose(f);
	}
	t[*n] = 0;
	return t;
}

static int same(const char *t, long a, long b, const char *name)
{
	while (a < b && isspace((unsigned char)t[a]))
		a++;
	while (b > a && isspace((unsigned char)t[b - 1]))
		b--;
	return (long)strlen(name) == b - a && strncasecmp(t + a, name, b - a) == 0;
}

static void find(const char *t, long n, const char *section, const char *key, struct hit *h)
{
	long p = 0, e, next, a, b, q;
	int in = 0;
	h->sec_body = h->sec_end = h->line = -1;
	while (p < n) {
		for (e = p; e < n && t[e] != '\n'; e++)
			;
		next = e < n ? e + 1 : e;
		for (a = p; a < e && isspace((unsigned char)t[a]); a++)
			;
		for (b = e; b > a && isspace((unsigned char)t[b - 1]); b--)
			;
		if (a < b && t[a] == '[') {
			if (in)
				break;
			for (q = a + 1; q < b && t[q] != ']'; q++)
				;
			if (same(t, a + 1, q, section)) {
				in = 1;
				h->sec_body = h->sec_end = next;
			}
		} else if (in && a < b) {
			h->sec_end = next;
			for (q = a; q < b && t[q] != '='; q++)
				;
			if (q < b && h->line < 0 && same(t, a, q, key)) {
				h->line = p;
				h->line_end = next;
				for (q++; q < b && isspace((unsigned char)t[q]); q++)
					;
				h->val = q;
				h->val_len = b - q;
			}
		}
		p = next;
	}
}

unsigned int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
				     char *lpReturnedString, unsigned int nSize, const char *lpFileName)
{
	char *path = unix_path(lpFileName), *t;
	const char *v = lpDefault ? lpDefault : "";
	long n, len;
	unsigned int count = 0;
	struct hit h;

	t = load(path, &n);
	find(t, n, lpAppName, lpKeyName, &h);
	len = h.line >= 0 ? h.val_len : (long)strlen(v);
	if (h.line >= 0)
		v = t + h.val;
	if (nSize > 0) {
		/* at most nSize-1 bytes, not splitting a UTF-8 character */
		if (len > (long)nSize - 1) {
			len = nSize - 1;
			while (len > 0 && ((unsigned char)v[len] & 0xC0) == 0x80)
				len--;
		}
		memcpy(lpReturnedString, v, len);
		lpReturnedString[len] = 0;
		for (n = 0; n < len; n++)
			if (((unsigned char)v[n] & 0xC0) != 0x80)
				count++;
	}
	free(t);
	free(path);
	return count;
}

/* A null lpString removes the key. */
int WritePrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpString,
			      const char *lpFileName)
{
	char *path = unix_path(lpFileName), *t;
	long n, from, to;
	struct hit h;
	FILE *f;
	int ok = 0;

	t = load(path, &n);
	find(t, n, lpAppName, lpKeyName, &h);
	if (h.line >= 0) {
		from = h.line;
		to = h.line_end;
	} else {
		from = to = h.sec_body >= 0 ? h.sec_end : n;
	}
	f = fopen(path, "wb");
	if (f) {
		fwrite(t, 1, from, f);
		if (lpString) {
			if (from > 0 && t[from - 1] != '\n')
				fputs("\r\n", f);
			if (h.sec_body < 0)
				fprintf(f, "[%s]\r\n", lpAppName);
			fprintf(f, "%s=%s\r\n", lpKeyName, lpString);
		}
		fwrite(t + to, 1, n - to, f);
		ok = fclose(f) == 0;
	}
	free(t);
	free(path);
	return ok;
}
