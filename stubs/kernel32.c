/* Stand-in for the kernel32.dll calls of Program.Main (CreateMutex, ReleaseMutex) under Mono:
   App.config's dllmap sends kernel32.dll here. The named mutex is a lock on a file named after
   it in the temporary folder; errno is 183 (ERROR_ALREADY_EXISTS) while another process holds it. */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <sys/file.h>
#include <unistd.h>

intptr_t CreateMutex(void *attributes, int initialOwner, const char *name)
{
    char path[4096];
    snprintf(path, sizeof path, "/tmp/%s.lock", name);
    int fd = open(path, O_RDWR | O_CREAT, 0666);
    if (fd < 0)
        return 0;
    errno = flock(fd, LOCK_EX | LOCK_NB) == 0 ? 0 : 183;
    return fd;
}

int ReleaseMutex(intptr_t mutex)
{
    return flock((int)mutex, LOCK_UN) == 0;
}
