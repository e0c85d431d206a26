/* Stand-in for Windows' winInet.dll on Linux: only InternetGetConnectedState, which says whether
   a network interface other than loopback is up and running. */
#include <ifaddrs.h>
#include <net/if.h>

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *a;
    *flags = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (a = list; a; a = a->ifa_next)
        if ((a->ifa_flags & (IFF_UP | IFF_RUNNING)) == (IFF_UP | IFF_RUNNING) && !(a->ifa_flags & IFF_LOOPBACK))
            *flags = 0x02; /* INTERNET_CONNECTION_LAN */
    freeifaddrs(list);
    return *flags != 0;
}
