using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Norvivia.C4.SimpleInterfaces;

namespace Norvivia.C4.Example
{
    /// <summary>
    /// Does the host's part: loads the connector class by its name, connects as a user, prints the
    /// persons and devices as the connector translated them, and disconnects.
    /// Arguments: [data file] [account], by default the shipped FileConnector.json and admin.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var dataFile = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "FileConnector.json");
            var account = args.Length > 1 ? args[1] : "admin";

            var type = Assembly.Load("Norvivia.C4.ValidationConnector").GetType("Norvivia.C4.ValidationConnector.ValidationConnector", true);
            var connector = (IConnector)Activator.CreateInstance(type);

            if (connector.Connect(new Uri(Path.GetFullPath(dataFile)), account, null, out _) != ConnectionResult.Success)
            {
                Console.WriteLine($"The connection as '{account}' to {dataFile} was refused.");
                return 1;
            }

            Console.WriteLine("Persons:");
            foreach (var person in connector.Persons.LoadPersons())
                Console.WriteLine($"  {person.Name}");

            Console.WriteLine("Devices:");
            foreach (var device in connector.Devices.LoadDevices())
            {
                var commands = device.Commands.IsNullOrEmpty() ? "" : " [" + string.Join(", ", device.Commands.Values) + "]";
                Console.WriteLine($"  {device.Name}{commands}");
            }

            connector.Disconnect();
            return 0;
        }
    }
}
