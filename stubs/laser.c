/*
 * Stand-in: a laser distance meter on a pseudo-terminal, for running and testing the program
 * without a device.
 *
 * It opens a pty, prints the path of its serial side on the first line of standard output, then
 * each line it receives on a line of its own, and answers the serial protocol (lines end in CR LF) as an LDM2, or with -3 as a 3D Disto:
 *   ID                  -> ID;<type>;<number>;<name>
 *   o, p                -> OK (laser on, off)
 *   g                   -> OK, then the distance as a data word 31..00+<8 digits mm>
 *   POSIT/A|R/<h>/<v>   -> OK, turns the 3D Disto to (or by) the angles in degrees
 *   MEASURE             -> the point at the distance and angles: 81..00+<x> 82..00+<y> 83..00+<z>
 *   OFF                 -> OK
 *   anything else       -> @E203
 * Standard input, one command a line: m (measure), d <mm> (set the distance), k <n> (press key n),
 * e <code> (raise error @E<code>), q (quit).
 * Usage: laser [-3] [-d mm] [-n number] [-l link]; -l makes link a symlink to the pty.
 * Build: gcc -o stubs/laser stubs/laser.c -lutil -lm
 */
#define _GNU_SOURCE
#include <math.h>
#include <poll.h>
#include <pty.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

static int master;
static int disto3d;
static long distance = 1234;
static double horizontal, vertical;

static void answer(const char *text)
{
    dprintf(master, "%s\r\n", text);
}

static void measure(void)
{
    char line[80];
    if (disto3d) {
        double h = horizontal * M_PI / 180, v = vertical * M_PI / 180;
        snprintf(line, sizeof line, "81..00%+09ld 82..00%+09ld 83..00%+09ld",
                 lround(distance * cos(v) * cos(h)), lround(distance * cos(v) * sin(h)),
                 lround(distance * sin(v)));
    } else
        snprintf(line, sizeof line, "31..00%+09ld", distance);
    answer(line);
}

static void command(const char *cmd, const char *type, const char *number)
{
    char mode;
    double h, v;
    char line[80];
    if (strcmp(cmd, "ID") == 0) {
        snprintf(line, sizeof line, "ID;%s;%s;%s stand-in", type, number, type);
        answer(line);
    } else if (strcmp(cmd, "o") == 0 || strcmp(cmd, "p") == 0)
        answer("OK");
    else if (strcmp(cmd, "g") == 0) {
        answer("OK");
        measure();
    } else if (disto3d && sscanf(cmd, "POSIT/%c/%lf/%lf", &mode, &h, &v) == 3) {
        if (mode == 'R') {
            horizontal += h;
            vertical += v;
        } else {
            horizontal = h;
            vertical = v;
        }
        answer("OK");
    } else if (disto3d && strcmp(cmd, "MEASURE") == 0)
        measure();
    else if (disto3d && strcmp(cmd, "OFF") == 0)
        answer("OK");
    else
        answer("@E203");
}

int main(int argc, char **argv)
{
    const char *number = "100001", *link_path = NULL;
    char received[256], input[256], line[80];
    size_t used = 0;
    int slave, opt;
    struct termios raw;

    while ((opt = getopt(argc, argv, "3d:n:l:")) != -1) {
        if (opt == '3')
            disto3d = 1;
        else if (opt == 'd')
            distance = atol(optarg);
        else if (opt == 'n')
            number = optarg;
        else if (opt == 'l')
            link_path = optarg;
        else
            return 2;
    }
    if (openpty(&master, &slave, NULL, NULL, NULL) < 0)
        return 1;
    /* The serial side stays open here, so the pty lives on while the program closes its port. */
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);
    if (link_path) {
        unlink(link_path);
        if (symlink(ttyname(slave), link_path) < 0)
            return 1;
    }
    setvbuf(stdin, NULL, _IONBF, 0);
    printf("%s\n", link_path ? link_path : ttyname(slave));
    fflush(stdout);

    struct pollfd fds[2] = { { master, POLLIN, 0 }, { 0, POLLIN, 0 } };
    for (;;) {
        if (poll(fds, 2, -1) < 0)
            return 1;
        if (fds[0].revents & POLLIN) {
            ssize_t n = read(master, received + used, sizeof received - used - 1);
            if (n <= 0)
                return 1;
            used += n;
            received[used] = 0;
            char *end;
            while ((end = strpbrk(received, "\r\n")) != NULL) {
                *end = 0;
                if (end > received) {
                    printf("%s\n", received);
                    fflush(stdout);
                    command(received, disto3d ? "3DD" : "LDM2", number);
                }
                used -= end + 1 - received;
                memmove(received, end + 1, used + 1);
            }
            if (used == sizeof received - 1)
                used = 0;
        }
        if (fds[1].revents & (POLLIN | POLLHUP)) {
            if (!fgets(input, sizeof input, stdin) || input[0] == 'q')
                break;
            if (input[0] == 'm')
                measure();
            else if (input[0] == 'd')
                distance = atol(input + 1);
            else if (input[0] == 'k' || input[0] == 'e') {
                snprintf(line, sizeof line, "@%c%d", input[0] == 'k' ? 'K' : 'E', atoi(input + 1));
                answer(line);
            }
        }
    }
    if (link_path)
        unlink(link_path);
    return 0;
}
