/*
 * Serves a math object over .NET Remoting in one process: Host registers a loopback TCP channel
 * and a singleton server type, then Main sums the command-line integers through a proxy and prints
 * the sum and call counter.
 */
namespace RemoteSample.Example
{
    using System;
    using System.Collections;
    using System.Linq;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Tcp;
    using RemoteSample.Components;

    public static class Program
    {
        /// <summary>
        /// Hosts the server's RemoteMath as a Singleton on a loopback-only TCP channel and returns its URL.
        /// </summary>
        public static string Host()
        {
            // Port 0 lets the system pick a free port, and machineName makes the returned URL name
            // localhost.
            var properties = new Hashtable { ["port"] = 0, ["bindTo"] = "127.0.0.1", ["machineName"] = "localhost" };
            var channel = new TcpChannel(properties, null, null);
            ChannelServices.RegisterChannel(channel, false);
            // Singleton mode sends every proxy to the one server instance, so its call counter is
            // shared.
            RemotingConfiguration.RegisterWellKnownServiceType(
                typeof(RemoteSample.Server.Components.RemoteMath), "RemoteMath", WellKnownObjectMode.Singleton);
            return channel.GetUrlsForUri("RemoteMath")[0];
        }

        public static void Main(string[] args)
        {
            var math = (IRemoteMath)Activator.GetObject(typeof(IRemoteMath), Host());
            // int.Parse throws on any argument that is not an integer.
            Console.WriteLine("Sum: " + math.Sum(args.Select(int.Parse).ToArray()));
            Console.WriteLine("CallCounter: " + math.CallCounter);
        }
    }
}
