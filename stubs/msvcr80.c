/* Stand-in for the C runtime DLL msvcr80.dll: the few functions that the driver calls,
   built by gcc into libmsvcr80.so. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

static uintptr_t cookie;

__attribute__((constructor)) static void make_cookie(void)
{
	cookie = ((uintptr_t)&cookie ^ (uintptr_t)time(NULL) ^ (uintptr_t)clock()) | 1;
}

void *new(unsigned int size)
{
	return malloc(size);
}

void *_encode_pointer(void *p)
{
	return (void *)((uintptr_t)p ^ cookie);
}

void *_decode_pointer(void *p)
{
	return (void *)((uintptr_t)p ^ cookie);
}

void _cexit(void)
{
	fflush(NULL);
}

int strcpy_s(char *dst, unsigned int size, const char *src)
{
	if (dst == NULL || size == 0)
		return EINVAL;
	dst[0] = '\0';
	if (src == NULL)
		return EINVAL;
	if (strlen(src) >= size)
		return ERANGE;
	strcpy(dst, src);
	return 0;
}
