/* Stand-in for the host's helper library qshlp.dll, built by gcc into libqshlp.so. The host is
   not rebuilt: objects are handed back as they come, and the camera replies that the driver
   passes on to the host are printed as one line each on standard output. */
#include <stdio.h>
#include <time.h>

void *QSSYS_NewBasic(void *p, unsigned int size, int flags)
{
	return p;
}

unsigned long long QSR_GetTickCount(void)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	return (unsigned long long)now.tv_sec * 1000 + now.tv_nsec / 1000000;
}

void *ConstructCqhHardware(void *hardware)
{
	return hardware;
}

void StartCameraReply(void *camera, int result, unsigned int context, void *more_info)
{
	printf("camera start reply: result %d, context %u\n", result, context);
	fflush(stdout);
}

void StopCameraReply(void *camera, int result, unsigned int context)
{
	printf("camera stop reply: result %d, context %u\n", result, context);
	fflush(stdout);
}
