// Stands in for the site server that commands the controller drivers (a server that commands other
// machines): it writes a controller into the site database file, sends commands to the controllers'
// queues and prints the statuses and events that come back.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrilaRio.Interfaces;
using PrilaRio.Messages;
using PrilaRio.Messaging;
using PrilaRio.Messaging.Specification;
using PriteTia;

namespace SiteServer
{
    public static class Program
    {
        private const string Usage =
            "SiteServer [--controller http://127.0.0.1:PORT/ [--user U] [--password P] [--name N] [--id N]]\n" +
            "  Settings (SiteServer.exe.config): DNAFusionDatabase (site database file), MessageQueueRoot (queue folder).\n" +
            "  --controller adds a controller row to the site database and prints its key.\n" +
            "  Input lines: <Command> [Name=Value ...] [controller=KEY]   (a command of PriteTia.Command; default: every controller)\n" +
            "    e.g.  Connect   |   Download Reset=true   |   ExecuteMethod Method=SetDoor Parameters=[\"KEY\",null]\n" +
            "  Printed: 'controller KEY ADDRESS', 'sent COMMAND KEY', 'status ...', 'command ...', 'event ...'. End of input ends it.";

        private static readonly object Output = new object();

        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--") || i + 1 >= args.Length)
                {
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
                options[args[i].Substring(2)] = args[++i];
            }

            if (options.TryGetValue("controller", out var address))
            {
                var key = AddController(address, options);
                Print($"controller {key} {address}");
            }

            using (var cancellation = new CancellationTokenSource())
            {
                MessageQueueFactory.CreateInbound("status", MessagePattern.PublishSubscribe).Listen(OnStatus, cancellation.Token);
                MessageQueueFactory.CreateInbound("events", MessagePattern.PublishSubscribe).Listen(OnEvents, cancellation.Token);
                Console.CancelKeyPress += (sender, e) => cancellation.Cancel();

                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0)
                        continue;
                    if (line == "quit")
                        break;
                    try
                    {
                        Send(line);
                    }
                    catch (Exception ex)
                    {
                        Print($"error {ex.Message}");
                    }
                }
                // What is on its way back still gets printed.
                Thread.Sleep(1000);
                cancellation.Cancel();
            }
            return 0;
        }

        private static void Print(string line)
        {
            lock (Output)
            {
                Console.WriteLine(line);
                Console.Out.Flush();
            }
        }

        /// <summary>
        /// Adds a row to the site database's controller table (dboAxisControllers), with a Token of its own
        /// (a controller finds its row's time schedules by it).
        /// </summary>
        private static Guid AddController(string address, Dictionary<string, string> options)
        {
            var file = Path.GetFullPath(ConfigurationManager.AppSettings[PrilaRio.dnaFusion.DNAFusion.DatabaseSetting]);
            var database = File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
            var controllers = database["dboAxisControllers"] as JArray ?? new JArray();
            var key = Guid.NewGuid();
            options.TryGetValue("id", out var id);
            controllers.Add(new JObject
            {
                ["UniqueKey"] = key,
                ["Token"] = key.ToString("N"),
                ["ID"] = int.TryParse(id, out var number) ? number : controllers.Count + 1,
                ["Name"] = options.TryGetValue("name", out var name) ? name : $"Controller {controllers.Count + 1}",
                ["Address"] = address,
                ["Username"] = options.TryGetValue("user", out var user) ? user : null,
                ["Password"] = options.TryGetValue("password", out var password) ? password : null
            });
            database["dboAxisControllers"] = controllers;
            File.WriteAllText(file, database.ToString(Formatting.Indented));
            return key;
        }

        private static IEnumerable<Guid> Controllers()
        {
            var file = Path.GetFullPath(ConfigurationManager.AppSettings[PrilaRio.dnaFusion.DNAFusion.DatabaseSetting]);
            if (!File.Exists(file))
                return Enumerable.Empty<Guid>();
            var controllers = JObject.Parse(File.ReadAllText(file))["dboAxisControllers"] as JArray;
            return controllers?.Select(c => (Guid)c["UniqueKey"]).ToArray() ?? Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Sends "Command Name=Value ..." to the named controller's queue, or to every controller's.
        /// </summary>
        private static void Send(string line)
        {
            var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var type = typeof(Command).GetNestedType(words[0], BindingFlags.Public | BindingFlags.IgnoreCase)
                       ?? throw new ArgumentException($"unknown command {words[0]}");
            var values = new JObject();
            var targets = Controllers();
            foreach (var word in words.Skip(1))
            {
                var pair = word.Split(new[] { '=' }, 2);
                if (pair.Length != 2)
                    throw new ArgumentException($"not Name=Value: {word}");
                if (pair[0].Equals("controller", StringComparison.OrdinalIgnoreCase))
                {
                    targets = new[] { Guid.Parse(pair[1]) };
                    continue;
                }
                JToken value;
                try
                {
                    value = JToken.Parse(pair[1]);
                }
                catch (JsonReaderException)
                {
                    value = pair[1];
                }
                values[type.GetProperties().FirstOrDefault(p => p.Name.Equals(pair[0], StringComparison.OrdinalIgnoreCase))?.Name ?? pair[0]] = value;
            }

            foreach (var controller in targets)
            {
                var command = (IMessage)values.ToObject(type);
                MessageQueueFactory.CreateOutbound("controller", parameters: new object[] { controller }).Send(new Message { Params = command });
                Print($"sent {type.Name} {controller}");
            }
        }

        private static Task OnStatus(Message message)
        {
            foreach (var item in message.Params as IEnumerable<object> ?? new[] { message.Params })
            {
                switch (item)
                {
                    case Status status:
                        Print($"status {status.Type} controller={status.Controller} online={status.Online} manufacturer={status.Manufacturer} model={status.Model} firmware={status.FirmwareVersion} serial={status.SerialNumber} hardware={status.HardwareId} ourprofile={status.HasOurProfile}{(status.Event == null ? "" : " event=" + status.Event)}");
                        break;
                    case MessageStatus command:
                        Print($"command {command.Command} controller={command.Controller} tag={command.Tag} successful={command.Successful} failed={command.Failed} expired={command.Expired} stopped={command.Stopped != null}{(command.Message == null ? "" : " message=" + command.Message)}");
                        break;
                    default:
                        Print($"status {JsonConvert.SerializeObject(item)}");
                        break;
                }
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// The events are the driver's own type, so they come as JSON.
        /// </summary>
        private static Task OnEvents(Message message)
        {
            foreach (var item in message.Params as JArray ?? new JArray())
            {
                Print($"event {item["EventIndex"]} controller={item["Controller"]} address={item["Address"]} description={item["HardwareDescription"]} data={item["TransactionData"]} token={item["Token"]} time={(DateTime?)item["EventDateTime"]:O}");
            }
            return Task.CompletedTask;
        }
    }
}
