/*
 * Stand-in for the radio (a device, not rebuilt): owns a pseudo-terminal, links it where
 * SerialPort.GetPortNames() finds it under Mono (default /dev/ttyUSB90), keeps the radio's memory
 * in an image file (1024 bytes, 0xFF when new) and answers the program's frames from and into it:
 * "PROGRAM" -> 0x06; 0x02 -> the identification (memory 0x0000..0x0007); 0x06 -> 0x06;
 * 'R' hi lo len -> 'W' hi lo len + memory; 'W' hi lo len + data -> memory, 0x06; 'E' -> end of
 * programming (the rest of its frame is dropped until the next "PROGRAM").
 * Usage: radio IMAGE [LINK]
 */
#define _GNU_SOURCE
#include <fcntl.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

#define MEMORY 1024

static unsigned char memory[MEMORY];
static const char *image;
static const char *link_name = "/dev/ttyUSB90";

/* Written whole and renamed into place, so a reader never sees half an image. */
static void save(void)
{
    char part[4096];
    snprintf(part, sizeof part, "%s.part", image);
    FILE *f = fopen(part, "wb");
    if (f) { fwrite(memory, 1, MEMORY, f); fclose(f); rename(part, image); }
}

static void load(void)
{
    FILE *f = fopen(image, "rb");
    memset(memory, 0xFF, MEMORY);
    if (f) { fread(memory, 1, MEMORY, f); fclose(f); } else save();
}

static void stop(int sig)
{
    (void)sig;
    unlink(link_name);
    _exit(0);
}

static void reply(int fd, const unsigned char *data, size_t n)
{
    while (n > 0)
    {
        ssize_t w = write(fd, data, n);
        if (w <= 0) return;
        data += w;
        n -= (size_t)w;
    }
}

int main(int argc, char **argv)
{
    unsigned char in[4096], ack = 0x06, out[4 + 255];
    size_t have = 0;
    int programming = 0;
    if (argc < 2) { fprintf(stderr, "usage: radio IMAGE [LINK]\n"); return 2; }
    image = argv[1];
    if (argc > 2) link_name = argv[2];
    load();

    int master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) { perror("pty"); return 1; }
    /* Hold the slave open in raw mode, so that nothing echoes and the master survives the
       program closing its port between runs. */
    int slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    struct termios t;
    tcgetattr(slave, &t);
    cfmakeraw(&t);
    tcsetattr(slave, TCSANOW, &t);
    unlink(link_name);
    if (symlink(ptsname(master), link_name)) { perror(link_name); return 1; }
    signal(SIGTERM, stop);
    signal(SIGINT, stop);
    printf("%s\n", link_name);
    fflush(stdout);

    for (;;)
    {
        ssize_t r = read(master, in + have, sizeof in - have);
        if (r <= 0) { usleep(10000); continue; }
        have += (size_t)r;
        size_t used = 0;
        while (used < have)
        {
            unsigned char *p = in + used;
            size_t left = have - used;
            if (!programming)
            {
                if (p[0] != 'P') { used++; continue; }
                if (left < 7) break;
                if (memcmp(p, "PROGRAM", 7)) { used++; continue; }
                programming = 1;
                reply(master, &ack, 1);
                used += 7;
            }
            else if (p[0] == 0x02)
            {
                reply(master, memory, 8);
                used++;
            }
            else if (p[0] == 0x06)
            {
                reply(master, &ack, 1);
                used++;
            }
            else if (p[0] == 'R' || p[0] == 'W')
            {
                if (left < 4) break;
                size_t address = (size_t)p[1] * 256 + p[2], n = p[3];
                if (p[0] == 'W' && left < 4 + n) break;
                if (address + n > MEMORY) { used += 4; continue; }
                if (p[0] == 'R')
                {
                    memcpy(out, p, 4);
                    out[0] = 'W';
                    memcpy(out + 4, memory + address, n);
                    reply(master, out, 4 + n);
                    used += 4;
                }
                else
                {
                    memcpy(memory + address, p + 4, n);
                    save();
                    reply(master, &ack, 1);
                    used += 4 + n;
                }
            }
            else if (p[0] == 'E')
            {
                programming = 0;
                save();
                used++;
            }
            else used++;
        }
        memmove(in, in + used, have - used);
        have -= used;
    }
}
