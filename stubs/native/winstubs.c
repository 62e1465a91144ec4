/*
 * Stand-in for the Windows DLL entry points the project reaches by DllImport
 * (msvcrt _controlfp, shell32 SHGetFileInfo/ExtractIconEx, user32 SendMessage/ReleaseCapture/DestroyIcon,
 * kernel32 CopyFileEx, and AceV2.Dll ACEInitDll/ACEExtract).
 * Not the Windows code: it does the plain work on Linux. Mapped by <dllmap> in the assemblies' .config files.
 */
#include <string.h>
#include <strings.h>
#include <stdio.h>
#include <ctype.h>
#include <sys/stat.h>
#include <stdlib.h>
#include <errno.h>
#include <unistd.h>
#include <sys/wait.h>

static unsigned int fpu_word = 0x0008001F;

/* Keeps the floating-point control word the code sets; the x87 workaround is not needed here. */
unsigned int _controlfp(unsigned int newval, unsigned int mask)
{
	fpu_word = (fpu_word & ~mask) | (newval & mask);
	return fpu_word;
}

typedef struct {
	void *hIcon;
	int iIcon;
	unsigned int dwAttributes;
	char szDisplayName[260];
	char szTypeName[80];
} SHFILEINFO;

#define SHGFI_DISPLAYNAME 0x200
#define SHGFI_TYPENAME 0x400

/* No icon (hIcon stays 0); the display name is the file's own name, the type name comes from its extension. */
int SHGetFileInfo(const char *path, int attrs, SHFILEINFO *info, unsigned int size, unsigned int flags)
{
	const char *name, *dot;
	struct stat st;
	int i;

	memset(info, 0, sizeof(SHFILEINFO));
	if (path == NULL)
		return 0;
	name = strrchr(path, '/');
	if (strrchr(path, '\\') > name)
		name = strrchr(path, '\\');
	name = name ? name + 1 : path;
	if (flags & SHGFI_DISPLAYNAME)
		snprintf(info->szDisplayName, sizeof(info->szDisplayName), "%s", name);
	if (flags & SHGFI_TYPENAME)
	{
		dot = strrchr(name, '.');
		if (stat(path, &st) == 0 && S_ISDIR(st.st_mode))
			snprintf(info->szTypeName, sizeof(info->szTypeName), "File Folder");
		else if (dot == NULL || dot[1] == 0)
			snprintf(info->szTypeName, sizeof(info->szTypeName), "File");
		else
		{
			snprintf(info->szTypeName, sizeof(info->szTypeName), "%s File", dot + 1);
			for (i = 0; info->szTypeName[i] != ' '; i++)
				info->szTypeName[i] = toupper((unsigned char)info->szTypeName[i]);
		}
	}
	return 1;
}

/* No icons to extract: both handles stay 0. */
unsigned int ExtractIconEx(const char *file, int index, void **large, void **small, unsigned int count)
{
	unsigned int i;
	for (i = 0; i < count; i++)
	{
		if (large) large[i] = 0;
		if (small) small[i] = 0;
	}
	return 0;
}

/* No icon handles are made here, so there is nothing to destroy. */
int DestroyIcon(void *icon)
{
	return 1;
}

typedef struct {
	unsigned int mask;
	void *hItem;
	unsigned int state;
	unsigned int stateMask;
} TVITEM;

#define TVM_GETITEMA 0x110C
#define TVM_SETITEMA 0x110D
#define TVM_GETITEMW 0x113E
#define TVM_SETITEMW 0x113F
#define MAX_ITEMS 65536

static void *item_handles[MAX_ITEMS];
static unsigned int item_states[MAX_ITEMS];
static int item_count;

static int find_item(void *hItem, int add)
{
	int i;
	for (i = 0; i < item_count; i++)
		if (item_handles[i] == hItem)
			return i;
	if (!add || item_count == MAX_ITEMS)
		return -1;
	item_handles[item_count] = hItem;
	item_states[item_count] = 0;
	return item_count++;
}

/*
 * There is no native window behind a Mono control: a tree item's state bits set with TVM_SETITEM are
 * kept here and given back by TVM_GETITEM; other messages are not delivered.
 */
long SendMessage(void *hwnd, int msg, unsigned long wparam, void *lparam)
{
	TVITEM *item = (TVITEM *)lparam;
	int i;

	if ((msg == TVM_SETITEMA || msg == TVM_SETITEMW) && item != NULL)
	{
		i = find_item(item->hItem, 1);
		if (i < 0)
			return 0;
		item_states[i] = (item_states[i] & ~item->stateMask) | (item->state & item->stateMask);
		return 1;
	}
	if ((msg == TVM_GETITEMA || msg == TVM_GETITEMW) && item != NULL)
	{
		i = find_item(item->hItem, 0);
		item->state = i < 0 ? 0 : item_states[i] & item->stateMask;
		return 1;
	}
	return 0;
}

int ReleaseCapture(void)
{
	return 1;
}

typedef unsigned int (*PROGRESS_ROUTINE)(long long totalFileSize, long long totalBytesTransferred, long long streamSize,
	long long streamBytesTransferred, unsigned int streamNumber, unsigned int callbackReason, void *sourceFile,
	void *destinationFile, void *data);

#define COPY_FILE_FAIL_IF_EXISTS 1
#define PROGRESS_CONTINUE 0
#define PROGRESS_CANCEL 1
#define PROGRESS_STOP 2
#define PROGRESS_QUIET 3
#define CALLBACK_CHUNK_FINISHED 0
#define CALLBACK_STREAM_SWITCH 1

static char *unix_path(const char *path)
{
	char *result = strdup(path), *c;
	for (c = result; *c; c++)
		if (*c == '\\')
			*c = '/';
	return result;
}

/*
 * kernel32 CopyFileEx: copies in 64 KB chunks, calling the progress routine after each one; a cancel flag or a
 * PROGRESS_CANCEL/STOP answer ends the copy, and a cancelled copy leaves no partial destination.
 */
int CopyFileEx(const char *existingName, const char *newName, PROGRESS_ROUTINE progress, void *data, int *cancel, unsigned int flags)
{
	char *source = unix_path(existingName), *target = unix_path(newName);
	FILE *in = NULL, *out = NULL;
	char buffer[65536];
	struct stat st;
	long long done = 0, total;
	size_t n;
	int ok = 0, quiet = 0, keep = 0;
	unsigned int reason = CALLBACK_STREAM_SWITCH, answer;

	if (stat(source, &st) != 0 || (in = fopen(source, "rb")) == NULL)
		goto end;
	if ((flags & COPY_FILE_FAIL_IF_EXISTS) && access(target, F_OK) == 0)
	{
		errno = EEXIST;
		goto end;
	}
	if ((out = fopen(target, "wb")) == NULL)
		goto end;
	total = st.st_size;
	for (;;)
	{
		if (progress != NULL && !quiet)
		{
			answer = progress(total, done, total, done, 1, reason, NULL, NULL, data);
			reason = CALLBACK_CHUNK_FINISHED;
			if (answer == PROGRESS_QUIET)
				quiet = 1;
			else if (answer == PROGRESS_CANCEL || answer == PROGRESS_STOP)
			{
				keep = answer == PROGRESS_STOP;
				errno = ECANCELED;
				goto end;
			}
		}
		if (cancel != NULL && *cancel)
		{
			errno = ECANCELED;
			goto end;
		}
		if (done == total)
			break;
		n = fread(buffer, 1, sizeof(buffer), in);
		if (n == 0 || fwrite(buffer, 1, n, out) != n)
			goto end;
		done += n;
	}
	ok = 1;
end:
	if (in != NULL)
		fclose(in);
	if (out != NULL)
	{
		fclose(out);
		if (!ok && !keep)
			unlink(target);
	}
	free(source);
	free(target);
	return ok;
}

/*
 * AceV2.Dll (ACE archives): extraction is handed to Debian's unace program; the archive's files go under
 * DestinationDir (without their folders when ExcludePath). Listing and testing are not offered here, and the
 * DLL never exported a function to add to an archive.
 */
#pragma pack(push, 1)
typedef struct {
	char *SourceDir;
	char *FileList;
	char *ExcludeList;
	int FullMatch;
	int RecurseSubDirs;
	unsigned char Reserved[60];
	char *DestinationDir;
	int ExcludePath;
	char *DecryptPassword;
	unsigned char Reserved2[64];
} ACE_EXTRACT;
#pragma pack(pop)

#define ACE_ERROR_NOERROR 0
#define ACE_ERROR_OPEN 5
#define ACE_ERROR_OTHER 10

int ACEInitDll(void *data)
{
	return ACE_ERROR_NOERROR;
}

int ACEExtract(const char *archiveName, ACE_EXTRACT *extract)
{
	char *archive = unix_path(archiveName), *folder = unix_path(extract->DestinationDir), *target;
	pid_t child;
	int status = -1;

	target = malloc(strlen(folder) + 2);
	sprintf(target, "%s/", folder);
	child = fork();
	if (child == 0)
	{
		if (chdir(folder) != 0)
			_exit(127);
		execlp("unace", "unace", extract->ExcludePath ? "e" : "x", "-y", archive, target, (char *)NULL);
		_exit(127);
	}
	if (child > 0)
		waitpid(child, &status, 0);
	free(archive);
	free(folder);
	free(target);
	if (status == -1 || !WIFEXITED(status) || WEXITSTATUS(status) == 127)
		return ACE_ERROR_OPEN;
	return WEXITSTATUS(status) == 0 ? ACE_ERROR_NOERROR : ACE_ERROR_OTHER;
}
