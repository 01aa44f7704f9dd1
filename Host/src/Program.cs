/*
 * Serves HeimdallService over one unsecured net.tcp endpoint and blocks on Console.ReadLine;
 * leaving the using block disposes the host, which closes it.
 */
using System;
using System.ServiceModel;
using Heimdall;

namespace Host
{
    /// <summary>
    /// Hosts HeimdallService on one net.tcp endpoint until Enter is pressed.
    /// </summary>
    static class Program
    {
        const string Address = "net.tcp://localhost:8731/Heimdall";

        static void Main()
        {
            using (var host = new ServiceHost(typeof(HeimdallService)))
            {
                // With SecurityMode.None, clients need a matching unsecured binding.
                host.AddServiceEndpoint(typeof(IHeimdallService), new NetTcpBinding(SecurityMode.None), Address);
                host.Open();
                Console.WriteLine("Heimdall listens on " + Address + "; press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
