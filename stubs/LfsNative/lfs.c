/* Stand-in for the UTOPIA LFS native library lfs_10_x64 (UTOPIA is another system, not here):
 * the three functions LfsNet (055) imports. LFS_OpenFile opens, for appending, a file of the
 * given name in the folder the LFS_DIR environment variable names (the current folder when
 * unset); LFS_WriteToFile appends the bytes it is given; LFS_CloseFile closes the files the
 * process opened. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define LFS_MAX_FILES 16

static struct { FILE *file; char process; } files[LFS_MAX_FILES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

int LFS_OpenFile(char process, const char *name)
{
    const char *dir = getenv("LFS_DIR");
    char path[4096];
    FILE *file;
    int i;
    if (name == NULL)
        return -1;
    snprintf(path, sizeof path, "%s/%s", dir != NULL && *dir != '\0' ? dir : ".", name);
    if ((file = fopen(path, "ab")) == NULL)
        return -1;
    pthread_mutex_lock(&lock);
    for (i = 0; i < LFS_MAX_FILES && files[i].file != NULL; i++)
        ;
    if (i < LFS_MAX_FILES)
    {
        files[i].file = file;
        files[i].process = process;
    }
    pthread_mutex_unlock(&lock);
    if (i == LFS_MAX_FILES)
    {
        fclose(file);
        return -1;
    }
    return i;
}

int LFS_WriteToFile(int index, const unsigned char *buffer, int length)
{
    if (index < 0 || index >= LFS_MAX_FILES || files[index].file == NULL || length < 0)
        return -1;
    if (fwrite(buffer, 1, (size_t)length, files[index].file) != (size_t)length)
        return -1;
    return fflush(files[index].file) == 0 ? length : -1;
}

int LFS_CloseFile(char process)
{
    int i, closed = 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < LFS_MAX_FILES; i++)
    {
        if (files[i].file != NULL && files[i].process == process)
        {
            fclose(files[i].file);
            files[i].file = NULL;
            closed++;
        }
    }
    pthread_mutex_unlock(&lock);
    return closed;
}
