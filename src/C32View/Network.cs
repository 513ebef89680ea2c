using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Policy;


namespace C32View
{
    /// <summary>
    /// This is common library code for connectivity.  Get a valid IP address and test whether or not an IP address is local.
    /// </summary>
    public static class Network
    {
        /// <summary>
        /// Finds an IP address of the local machine.
        /// </summary>
        /// <param name="localPreference">
        /// Whether a private network address is preferred.
        /// </param>
        public static IPAddress FindIPAddress(bool localPreference)
        {
            // The result depends on how this machine's own host name resolves through DNS or the
            // hosts file, so the address list and its order can differ between machines.
            return FindIPAddress(Dns.GetHostEntry(Dns.GetHostName()), localPreference);
        }

        /// <summary>
        /// Finds the most appropriate IP address of the given host entry.
        /// </summary>
        /// <param name="host">
        /// The host entry.
        /// </param>
        /// <param name="localPreference">
        /// Whether a private network address is preferred.
        /// </param>
        public static IPAddress FindIPAddress(IPHostEntry host, bool localPreference)
        {
            // Check arguments.
            if (host == null)
                throw new ArgumentNullException("host");

            // If there is only one address, returns that one.
            if (host.AddressList.Length == 1)
                return host.AddressList[0];

            // Else finds the most appropriate address.
            foreach (IPAddress address in host.AddressList)
            {
                // The first address in list order whose locality matches the preference wins, so
                // the resolver's ordering decides between several matching addresses.
                bool local = IsLocal(address);

                if (local && localPreference)
                    return address;

                if (!local && !localPreference)
                    return address;
            }
            // In the worst case returns the first one.
            return host.AddressList[0];
        }

        /// <summary>
        /// Determines whether the specified IP address is in a private network range.
        /// </summary>
        /// <param name="address">
        /// The IP address.
        /// </param>
        public static bool IsLocal(IPAddress address)
        {
            // Check arguments.
            if (address == null)
                throw new ArgumentNullException("address");

            // Get bytes.
            byte[] bytes = address.GetAddressBytes();

            // Determine whether it is local.
            return
                bytes[0] == 10 ||
                (bytes[0] == 192 && bytes[1] == 168) ||
                (bytes[0] == 172 && bytes[1] >= 16 && bytes[1] <= 31);
        }

    }
}
