/*
 * Stands in for pskreporter.dll, the native PSKReporter reporting library that
 * src/pskreporter_class.cs calls through P/Invoke (not available here). Built as
 * libpskreporter.so (see Makefile); Mono maps the DLL name to it (src/app.config).
 *
 * It does the library's job for real: it collects reception reports and sends them as
 * IPFIX datagrams over UDP, the way PSKReporter takes them: a 16-byte IPFIX message
 * header, the receiver options template (0x9992) and the sender template (0x9993) with
 * PSKReporter's enterprise fields (enterprise 30351), then a receiver record (callsign,
 * locator, software, antenna) and one sender record per station heard (callsign,
 * frequency, SNR, mode, locator, information source, time).
 *
 * Exports (Cdecl; strings are UTF-16, as the class declares CharSet.Unicode):
 *   int ReporterInitialize(const u16 *hostname, const u16 *port)
 *   int ReporterSeenCallsign(const u16 *remote, const u16 *local, uint32 flags)
 *       remote and local are name/value pairs, each ended by a NUL, the list ended by an
 *       empty name: remote "callsign", "frequency" (Hz), "mode", "locator", "snr", "time"
 *       (Unix seconds, optional); local "station_callsign", "my_gridsquare", "programid",
 *       "my_antenna". flags & 7 is the information source (1 automatic, 2 log, 3 manual).
 *   int ReporterTickle(void)       sends the collected reports once PSKREPORTER_INTERVAL
 *                                  seconds (env, default 300) have passed since the last send
 *   int ReporterGetInformation(u16 *buffer, int *length)   status text; *length is the
 *                                  buffer size in characters in and the text length out
 *   int ReporterUninitialize(void) sends what is left and closes the socket
 * Every function returns 0 on success, non-zero on an error (the text is in the
 * information).
 */
#include <netdb.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/types.h>
#include <time.h>
#include <unistd.h>

typedef uint16_t u16;

#define MAX_REPORTS 500
#define MAX_DATAGRAM 1400
#define ENTERPRISE 30351u
#define RECEIVER_TEMPLATE 0x9992
#define SENDER_TEMPLATE 0x9993

struct report {
    char callsign[32];
    char locator[16];
    char mode[24];
    uint32_t frequency;
    int8_t snr;
    uint8_t source;
    uint32_t time;
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int sock = -1;
static struct sockaddr_storage address;
static socklen_t address_length;
static char host_text[256];
static char port_text[16];
static struct report pending[MAX_REPORTS];
static int pending_count;
static char receiver_callsign[32], receiver_locator[16], receiver_software[64], receiver_antenna[64];
static uint32_t sequence;
static uint32_t domain_id;
static time_t last_send;
static unsigned long reports_sent, datagrams_sent;
static char last_error[320];

/* UTF-16 text (up to its NUL) to ASCII/Latin-1, at most size-1 characters. */
static const u16 *from_u16(const u16 *text, char *out, size_t size)
{
    size_t n = 0;
    if (!text) { out[0] = 0; return NULL; }
    while (*text) {
        if (n + 1 < size) out[n++] = *text < 256 ? (char)*text : '?';
        text++;
    }
    out[n] = 0;
    return text + 1;
}

/* The value of name in a NUL-separated name/value list ended by an empty name. */
static int find_value(const u16 *list, const char *name, char *out, size_t size)
{
    char key[64], value[256];
    out[0] = 0;
    if (!list) return 0;
    while (*list) {
        list = from_u16(list, key, sizeof key);
        list = from_u16(list, value, sizeof value);
        if (strcmp(key, name) == 0) {
            size_t n = strlen(value) < size - 1 ? strlen(value) : size - 1;
            memcpy(out, value, n);
            out[n] = 0;
            return 1;
        }
        if (!*list) break;
    }
    return 0;
}

static void put16(unsigned char *p, unsigned v) { p[0] = (unsigned char)(v >> 8); p[1] = (unsigned char)v; }
static void put32(unsigned char *p, uint32_t v) { p[0] = (unsigned char)(v >> 24); p[1] = (unsigned char)(v >> 16); p[2] = (unsigned char)(v >> 8); p[3] = (unsigned char)v; }

/* An enterprise-specific field specifier: element id with the enterprise bit, length, enterprise. */
static size_t field(unsigned char *p, unsigned id, unsigned length)
{
    put16(p, 0x8000 | id); put16(p + 2, length); put32(p + 4, ENTERPRISE);
    return 8;
}

static size_t put_string(unsigned char *p, const char *s)
{
    size_t n = strlen(s);
    if (n > 254) n = 254;
    p[0] = (unsigned char)n;
    memcpy(p + 1, s, n);
    return n + 1;
}

/* The two template sets: receiver (options template, set 3) and sender (template, set 2). */
static size_t templates(unsigned char *p)
{
    size_t at = 0, start;
    start = at;
    put16(p + at, 3); at += 4;
    put16(p + at, RECEIVER_TEMPLATE); put16(p + at + 2, 4); put16(p + at + 4, 0); at += 6;
    at += field(p + at, 2, 0xFFFF);   /* receiverCallsign */
    at += field(p + at, 4, 0xFFFF);   /* receiverLocator */
    at += field(p + at, 8, 0xFFFF);   /* decoderSoftware */
    at += field(p + at, 9, 0xFFFF);   /* antennaInformation */
    while ((at - start) % 4) p[at++] = 0;
    put16(p + start + 2, (unsigned)(at - start));
    start = at;
    put16(p + at, 2); at += 4;
    put16(p + at, SENDER_TEMPLATE); put16(p + at + 2, 7); at += 4;
    at += field(p + at, 1, 0xFFFF);   /* senderCallsign */
    at += field(p + at, 5, 4);        /* frequency */
    at += field(p + at, 6, 1);        /* sNR */
    at += field(p + at, 10, 0xFFFF);  /* mode */
    at += field(p + at, 3, 0xFFFF);   /* senderLocator */
    at += field(p + at, 11, 1);       /* informationSource */
    put16(p + at, 150); put16(p + at + 2, 4); at += 4;   /* flowStartSeconds (IANA) */
    put16(p + start + 2, (unsigned)(at - start));
    return at;
}

/* Sends the pending reports, as many datagrams as they need. Called with the lock held. */
static int send_pending(void)
{
    unsigned char packet[MAX_DATAGRAM + 400];
    int done = 0;
    if (sock < 0) {
        snprintf(last_error, sizeof last_error, "not initialized");
        return 1;
    }
    while (done < pending_count) {
        size_t at = 16, start;
        at += templates(packet + at);
        start = at;
        put16(packet + at, RECEIVER_TEMPLATE); at += 4;
        at += put_string(packet + at, receiver_callsign);
        at += put_string(packet + at, receiver_locator);
        at += put_string(packet + at, receiver_software);
        at += put_string(packet + at, receiver_antenna);
        while ((at - start) % 4) packet[at++] = 0;
        put16(packet + start + 2, (unsigned)(at - start));
        start = at;
        put16(packet + at, SENDER_TEMPLATE); at += 4;
        int in_this = 0;
        while (done < pending_count && at < MAX_DATAGRAM) {
            struct report *r = &pending[done++];
            at += put_string(packet + at, r->callsign);
            put32(packet + at, r->frequency); at += 4;
            packet[at++] = (unsigned char)r->snr;
            at += put_string(packet + at, r->mode);
            at += put_string(packet + at, r->locator);
            packet[at++] = r->source;
            put32(packet + at, r->time); at += 4;
            in_this++;
        }
        while ((at - start) % 4) packet[at++] = 0;
        put16(packet + start + 2, (unsigned)(at - start));
        put16(packet, 10);
        put16(packet + 2, (unsigned)at);
        put32(packet + 4, (uint32_t)time(NULL));
        put32(packet + 8, sequence);
        put32(packet + 12, domain_id);
        if (sendto(sock, packet, at, 0, (struct sockaddr *)&address, address_length) < 0) {
            snprintf(last_error, sizeof last_error, "send to %s:%s failed", host_text, port_text);
            memmove(pending, pending + done - in_this, (size_t)(pending_count - done + in_this) * sizeof pending[0]);
            pending_count -= done - in_this;
            return 2;
        }
        sequence += (uint32_t)in_this;
        reports_sent += (unsigned long)in_this;
        datagrams_sent++;
    }
    pending_count = 0;
    last_send = time(NULL);
    return 0;
}

int ReporterInitialize(const u16 *hostname, const u16 *port)
{
    struct addrinfo hints, *found = NULL;
    int result = 0;
    pthread_mutex_lock(&lock);
    from_u16(hostname, host_text, sizeof host_text);
    from_u16(port, port_text, sizeof port_text);
    if (sock >= 0) { close(sock); sock = -1; }
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_UNSPEC;
    hints.ai_socktype = SOCK_DGRAM;
    if (getaddrinfo(host_text, port_text, &hints, &found) != 0 || !found) {
        snprintf(last_error, sizeof last_error, "can't resolve %s:%s", host_text, port_text);
        result = 1;
    } else {
        sock = socket(found->ai_family, found->ai_socktype, found->ai_protocol);
        if (sock < 0) {
            snprintf(last_error, sizeof last_error, "can't open a UDP socket");
            result = 2;
        } else {
            memcpy(&address, found->ai_addr, found->ai_addrlen);
            address_length = found->ai_addrlen;
            last_error[0] = 0;
        }
        freeaddrinfo(found);
    }
    if (!domain_id) domain_id = (uint32_t)time(NULL) ^ ((uint32_t)getpid() << 16);
    last_send = time(NULL);
    pthread_mutex_unlock(&lock);
    return result;
}

int ReporterSeenCallsign(const u16 *remote, const u16 *local, uint32_t flags)
{
    char value[64];
    struct report r;
    int i;
    memset(&r, 0, sizeof r);
    if (!find_value(remote, "callsign", r.callsign, sizeof r.callsign) || !r.callsign[0]) return 3;
    find_value(remote, "mode", r.mode, sizeof r.mode);
    find_value(remote, "locator", r.locator, sizeof r.locator);
    if (find_value(remote, "frequency", value, sizeof value)) r.frequency = (uint32_t)strtoul(value, NULL, 10);
    if (find_value(remote, "snr", value, sizeof value)) {
        long snr = strtol(value, NULL, 10);
        r.snr = (int8_t)(snr < -128 ? -128 : snr > 127 ? 127 : snr);
    }
    r.time = find_value(remote, "time", value, sizeof value) ? (uint32_t)strtoul(value, NULL, 10) : (uint32_t)time(NULL);
    r.source = (uint8_t)(flags & 0x07);
    pthread_mutex_lock(&lock);
    find_value(local, "station_callsign", receiver_callsign, sizeof receiver_callsign);
    find_value(local, "my_gridsquare", receiver_locator, sizeof receiver_locator);
    find_value(local, "programid", receiver_software, sizeof receiver_software);
    find_value(local, "my_antenna", receiver_antenna, sizeof receiver_antenna);
    /* A station heard again on the same frequency before the send replaces its report. */
    for (i = 0; i < pending_count; i++) {
        if (strcmp(pending[i].callsign, r.callsign) == 0 && pending[i].frequency / 100000 == r.frequency / 100000) break;
    }
    if (i == pending_count) {
        if (pending_count == MAX_REPORTS) {
            pthread_mutex_unlock(&lock);
            snprintf(last_error, sizeof last_error, "too many reports pending");
            return 4;
        }
        pending_count++;
    }
    pending[i] = r;
    pthread_mutex_unlock(&lock);
    return 0;
}

int ReporterTickle(void)
{
    int result = 0;
    const char *interval_text = getenv("PSKREPORTER_INTERVAL");
    long interval = interval_text ? strtol(interval_text, NULL, 10) : 300;
    pthread_mutex_lock(&lock);
    if (pending_count > 0 && time(NULL) - last_send >= interval) result = send_pending();
    pthread_mutex_unlock(&lock);
    return result;
}

int ReporterGetInformation(u16 *buffer, int *length)
{
    char text[512];
    int n, i;
    if (!buffer || !length || *length <= 0) return 1;
    pthread_mutex_lock(&lock);
    n = snprintf(text, sizeof text, "%s:%s, %lu reports sent in %lu datagrams, %d pending%s%s",
                 host_text[0] ? host_text : "-", port_text[0] ? port_text : "-", reports_sent, datagrams_sent, pending_count,
                 last_error[0] ? ", last error: " : "", last_error);
    pthread_mutex_unlock(&lock);
    if (n >= *length) n = *length - 1;
    for (i = 0; i < n; i++) buffer[i] = (unsigned char)text[i];
    buffer[n] = 0;
    *length = n;
    return 0;
}

int ReporterUninitialize(void)
{
    int result = 0;
    pthread_mutex_lock(&lock);
    if (pending_count > 0) result = send_pending();
    if (sock >= 0) { close(sock); sock = -1; }
    pthread_mutex_unlock(&lock);
    return result;
}
