/*
 * Stand-in for Windows' winmm.dll: only mciSendString, and only the four commands that
 * MyApplication.GetPlayTime (and the WMP stand-in) send to measure a WAV or MIDI file:
 *   open "<file>" alias music / set music time format milliseconds /
 *   status music length / close music
 * The length comes from the WAV file's header, or from a Standard MIDI File's (format 0 or 1)
 * ticks, division and tempo changes. Mono loads this library for winmm.dll.
 */
#include <stdio.h>
#include <stdlib.h>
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

static uint32_t read_be(const unsigned char *p, int bytes)
{
    uint32_t value = 0;
    while (bytes--)
        value = (value << 8) | *p++;
    return value;
}

/* A MIDI variable-length quantity; it stops at the end of the track. */
static uint32_t read_vlq(const unsigned char **p, const unsigned char *end)
{
    uint32_t value = 0;
    int i;
    for (i = 0; i < 4 && *p < end; i++) {
        unsigned char c = *(*p)++;
        value = (value << 7) | (c & 0x7f);
        if (!(c & 0x80))
            break;
    }
    return value;
}

struct tempo {
    uint64_t tick;
    uint32_t usec_per_quarter;
    int order;
};

static int tempo_compare(const void *a, const void *b)
{
    const struct tempo *x = a, *y = b;
    if (x->tick != y->tick)
        return x->tick < y->tick ? -1 : 1;
    return x->order - y->order;
}

/* The length of a Standard MIDI File (format 0 or 1) in milliseconds, or -1 when it is not one:
 * the tick of the last event of any track, timed with the tempo changes of all tracks. */
static long midi_length(FILE *file)
{
    unsigned char *data;
    const unsigned char *p, *end;
    struct tempo *tempos = NULL;
    int tempo_count = 0, tracks, track = 0, i;
    unsigned division;
    uint64_t last_tick = 0, tick, sum = 0;
    uint32_t usec = 500000; /* 120 quarter notes a minute until a tempo change */
    long size, result = -1;

    fseek(file, 0, SEEK_END);
    size = ftell(file);
    fseek(file, 0, SEEK_SET);
    if (size < 14 || !(data = malloc(size)))
        return -1;
    if (fread(data, 1, size, file) != (size_t)size || memcmp(data, "MThd", 4) || read_be(data + 4, 4) < 6
        || read_be(data + 8, 2) > 1 || (division = read_be(data + 12, 2)) == 0)
        goto done;
    tracks = read_be(data + 10, 2);
    end = data + size;
    for (p = data + 8 + read_be(data + 4, 4); track < tracks && end - p >= 8; ) {
        uint32_t length = read_be(p + 4, 4);
        const unsigned char *q = p + 8;
        const unsigned char *track_end = (uint64_t)length < (uint64_t)(end - q) ? q + length : end;
        unsigned char status = 0;
        int is_track = !memcmp(p, "MTrk", 4);

        tick = 0;
        while (is_track && q < track_end) {
            tick += read_vlq(&q, track_end);
            if (q >= track_end)
                break;
            if (*q & 0x80)
                status = *q++;
            if (status == 0xff && q < track_end) {
                unsigned char type = *q++;
                uint32_t meta_length = read_vlq(&q, track_end);
                if (type == 0x51 && meta_length == 3 && track_end - q >= 3) {
                    struct tempo *grown = realloc(tempos, (tempo_count + 1) * sizeof *tempos);
                    if (!grown)
                        goto done;
                    tempos = grown;
                    tempos[tempo_count].tick = tick;
                    tempos[tempo_count].usec_per_quarter = read_be(q, 3);
                    tempos[tempo_count].order = tempo_count;
                    tempo_count++;
                }
                if (type == 0x2f || meta_length > (uint64_t)(track_end - q))
                    break;
                q += meta_length;
                status = 0;
            } else if (status == 0xf0 || status == 0xf7) {
                uint32_t sysex_length = read_vlq(&q, track_end);
                if (sysex_length > (uint64_t)(track_end - q))
                    break;
                q += sysex_length;
                status = 0;
            } else if (status >= 0x80) {
                /* Program change and channel pressure carry one data byte, the others two. */
                q += ((status & 0xe0) == 0xc0) ? 1 : 2;
            } else {
                goto done;
            }
        }
        if (is_track) {
            if (tick > last_tick)
                last_tick = tick;
            track++;
        }
        p = track_end;
    }
    if (division & 0x8000) {
        /* SMPTE time: frames a second (stored negative) and ticks a frame. */
        unsigned frames = 256 - (division >> 8), ticks = division & 0xff;
        if (frames && ticks)
            result = (long)(last_tick * 1000 / (frames * ticks));
        goto done;
    }
    qsort(tempos, tempo_count, sizeof *tempos, tempo_compare);
    tick = 0;
    for (i = 0; i < tempo_count && tempos[i].tick < last_tick; i++) {
        sum += (tempos[i].tick - tick) * usec;
        tick = tempos[i].tick;
        usec = tempos[i].usec_per_quarter;
    }
    sum += (last_tick - tick) * usec;
    result = (long)(sum / division / 1000);
done:
    free(tempos);
    free(data);
    return result;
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
        if (open_length < 0)
            open_length = midi_length(file);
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
