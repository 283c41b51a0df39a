/* Stand-in for Windows' wininet.dll, built to libwininet.so beside the exe, where Mono finds it for
 * the program's DllImport("wininet.dll"). It answers from this machine's network state: the
 * machine is online when an interface other than loopback is up and has an IPv4 or IPv6 address. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>
#include <stdint.h>
#include <sys/socket.h>

#define ERROR_NOT_CONNECTED 2250
#define INTERNET_CONNECTION_LAN 2

static int online(void)
{
    struct ifaddrs *list, *a;
    int found = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (a = list; a != NULL; a = a->ifa_next)
        if (a->ifa_addr != NULL && (a->ifa_flags & IFF_UP) && !(a->ifa_flags & IFF_LOOPBACK)
            && (a->ifa_addr->sa_family == AF_INET || a->ifa_addr->sa_family == AF_INET6))
            found = 1;
    freeifaddrs(list);
    return found;
}

/* Zero when a connection is there, a Win32 error code otherwise. */
int InternetAttemptConnect(uint32_t reserved)
{
    return online() ? 0 : ERROR_NOT_CONNECTED;
}

/* Sets the connection kind in *flags: a LAN connection when online, none otherwise. */
int InternetGetConnectedState(uint32_t *flags, uint32_t reserved)
{
    *flags = online() ? INTERNET_CONNECTION_LAN : 0;
    return *flags != 0;
}
