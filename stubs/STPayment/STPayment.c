/*
 * Stand-in for STPayment.dll, the native payment library that VelbeRia imports. Built by gcc,
 * together with the kernel32 stand-in that does its INI work, into STPaymentstub.so, found through
 * the <dllmap>s of VelbeRia's .config. It keeps the library's contract with its callers:
 * - encryption/Composite: a reversible encoding (each byte XOR 0x5A, as two hex digits) and its
 *   inverse, returned in malloc'd memory, which Mono frees;
 * - stObtainToken: trades an auth code for a token, stored encoded as [System] at= in STPayment.tmp
 *   of the user's application-data folder, and issues a device code, [System] DeviceCode= in
 *   STPayment.ini of the working folder;
 * - pairingChk: true while an issued device code is outstanding (this stand-in's terminal takes
 *   it at once); pairingClose cancels it;
 * - appCancel: revokes the stored token when it is the one given, removing it from STPayment.tmp.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

unsigned int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
				     char *lpReturnedString, unsigned int nSize, const char *lpFileName);
int WritePrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpString,
			      const char *lpFileName);

#define KEY 0x5A

static int outstanding;

char *encryption(const char *s)
{
	size_t i, n = s ? strlen(s) : 0;
	char *out = malloc(2 * n + 1);
	for (i = 0; i < n; i++)
		sprintf(out + 2 * i, "%02X", (unsigned char)s[i] ^ KEY);
	out[2 * n] = 0;
	return out;
}

char *Composite(const char *s)
{
	size_t i, n = s ? strlen(s) / 2 : 0;
	char *out = malloc(n + 1);
	unsigned int c;
	for (i = 0; i < n && sscanf(s + 2 * i, "%2X", &c) == 1; i++)
		out[i] = (char)(c ^ KEY);
	out[i] = 0;
	return out;
}

/* STPayment.tmp in Mono's ApplicationData folder ($XDG_CONFIG_HOME, else ~/.config) */
static void tmp_path(char *path, size_t n)
{
	const char *dir = getenv("XDG_CONFIG_HOME");
	if (dir && *dir) {
		snprintf(path, n, "%s", dir);
	} else {
		snprintf(path, n, "%s/.config", getenv("HOME") ? getenv("HOME") : ".");
	}
	mkdir(path, 0700);
	strncat(path, "/STPayment.tmp", n - strlen(path) - 1);
}

int stObtainToken(const char *authCode)
{
	static const char digits[] = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
	char path[4096], token[1100], code[7], *stored;
	int i;

	if (!authCode || !*authCode)
		return 0;
	snprintf(token, sizeof token, "AT-%s", authCode);
	stored = encryption(token);
	tmp_path(path, sizeof path);
	WritePrivateProfileString("System", "at", stored, path);
	free(stored);

	srand((unsigned int)time(NULL) ^ (unsigned int)getpid());
	for (i = 0; i < 6; i++)
		code[i] = digits[rand() % (sizeof digits - 1)];
	code[6] = 0;
	WritePrivateProfileString("System", "DeviceCode", code, "STPayment.ini");
	outstanding = 1;
	return 1;
}

int pairingChk(int mode)
{
	return outstanding;
}

void pairingClose(void)
{
	outstanding = 0;
}

int appCancel(const char *atCode)
{
	char path[4096], stored[1100], *token;
	int ok;

	tmp_path(path, sizeof path);
	GetPrivateProfileString("System", "at", "", stored, sizeof stored, path);
	token = Composite(stored);
	ok = *token && atCode && strcmp(token, atCode) == 0;
	if (ok)
		WritePrivateProfileString("System", "at", NULL, path);
	free(token);
	return ok;
}
