/*
 * Stand-in for Windows' winmm.dll: only mciSendString, and only the four commands that
 * MyApplication.GetPlayTime sends to measure a WAV file:
 *   open "<file>" alias music / set music time format milliseconds /
 *   status music length / close music
 * The length comes from the WAV file's header. Mono loads this library for winmm.dll.
 */
#include <stdio.h>
#include <string.h>
#include <stdint.h>

#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_INVALID_FILE 296

static long open_length = -1;

static uint32_t read_u32(const unsigned char *p)
{
    return p[0] | (p[1] << 8) | (p[2] << 16) | ((uint32_t)p[3] << 24);
}

/* The length of a WAV file in milliseconds, or -1 when it is not one. */
static long wave_length(FILE *file)
{
    unsigned char header[12], chunk[8], format[12];
    uint32_t byte_rate = 0;
    long file_size, start;

    fseek(file, 0, SEEK_END);
    file_size = ftell(file);
    fseek(file, 0, SEEK_SET);
    if (fread(header, 1, 12, file) != 12 || memcmp(header, "RIFF", 4) || memcmp(header + 8, "WAVE", 4))
        return -1;
    while (fread(chunk, 1, 8, file) == 8) {
        uint32_t size = read_u32(chunk + 4);
        start = ftell(file);
        if (!memcmp(chunk, "fmt ", 4)) {
            if (fread(format, 1, 12, file) != 12)
                return -1;
            byte_rate = read_u32(format + 8);
        } else if (!memcmp(chunk, "data", 4)) {
            /* A writer that streams may leave the size unset: the rest of the file is data. */
            long data = (long)size < file_size - start ? (long)size : file_size - start;
            return byte_rate ? (long)((long long)data * 1000 / byte_rate) : -1;
        }
        fseek(file, start + size + (size & 1), SEEK_SET);
    }
    return -1;
}

int mciSendString(const char *command, char *buffer, int buffer_size, void *callback)
{
    char path[4096];
    (void)callback;

    if (sscanf(command, "open \"%4095[^\"]\" alias music", path) == 1) {
        FILE *file = fopen(path, "rb");
        if (!file)
            return MCIERR_FILE_NOT_FOUND;
        open_length = wave_length(file);
        fclose(file);
        return open_length < 0 ? MCIERR_INVALID_FILE : 0;
    }
    if (open_length < 0)
        return MCIERR_INVALID_DEVICE_NAME;
    if (!strcmp(command, "set music time format milliseconds"))
        return 0;
    if (!strcmp(command, "status music length")) {
        if (buffer && buffer_size > 0)
            snprintf(buffer, buffer_size, "%ld", open_length);
        return 0;
    }
    if (!strcmp(command, "close music")) {
        open_length = -1;
        return 0;
    }
    return MCIERR_UNRECOGNIZED_COMMAND;
}
