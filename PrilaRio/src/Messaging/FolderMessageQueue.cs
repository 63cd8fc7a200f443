using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrilaRio.Messages;
using PrilaRio.Messages.Core.Notification;
using PrilaRio.Messaging.Specification;

namespace PrilaRio.Messaging
{
    /// <summary>
    /// A queue kept as a folder of JSON files, one a message. File names begin with the time sent and
    /// a sequence number, so that their order is the order sent; a file is written under a temporary
    /// name and then renamed, so a reader never sees half a message.
    /// </summary>
    internal class FolderMessageQueue : IMessageQueue
    {
        private const string Extension = ".json";
        private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(100);
        private static long _sequence;

        /// <summary>
        /// A body's own type and those of its object-typed members travel with it ($type), so that a
        /// command comes back as the class that was sent.
        /// </summary>
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        });

        private readonly string _folder;

        public FolderMessageQueue(string address, MessagePattern pattern)
        {
            Address = address;
            Pattern = pattern;
            FailedMessageHandler = new DeadLetterHandler(address);
            _folder = Path.Combine(MessageQueueFactory.Root, address);
            Directory.CreateDirectory(_folder);
        }

        public string Address { get; }

        public MessagePattern Pattern { get; }

        public IFailedMessageHandler FailedMessageHandler { get; }

        public void Send(Message message)
        {
            Directory.CreateDirectory(_folder);
            var id = $"{DateTime.UtcNow.Ticks:D19}-{Interlocked.Increment(ref _sequence):D10}-{Guid.NewGuid():N}";
            var file = new JObject
            {
                ["Id"] = id,
                ["BodyType"] = message.BodyType == null ? null : $"{message.BodyType.FullName}, {message.BodyType.Assembly.GetName().Name}",
                ["Params"] = message.Params == null ? null : JToken.FromObject(message.Params, Serializer),
                ["Status"] = message.Status == null ? null : JToken.FromObject(message.Status, Serializer)
            };
            var temporary = Path.Combine(_folder, id + ".tmp");
            File.WriteAllText(temporary, file.ToString(Formatting.Indented));
            File.Move(temporary, Path.Combine(_folder, id + Extension));
            message.Id = id;
        }

        public Task Listen(Func<Message, Task> handler, CancellationToken cancellationToken)
        {
            return Task.Run(async () =>
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    var file = Files().FirstOrDefault();
                    if (file == null)
                    {
                        try
                        {
                            await Task.Delay(PollInterval, cancellationToken);
                        }
                        catch (TaskCanceledException)
                        {
                            break;
                        }
                        continue;
                    }

                    Message message;
                    try
                    {
                        message = Read(file);
                    }
                    catch (IOException)
                    {
                        // The queue was deleted or the file taken meanwhile.
                        continue;
                    }
                    catch (Exception)
                    {
                        // A file that is no message goes to the dead letters as it is.
                        var deadLetters = Path.Combine(MessageQueueFactory.Root, Address + MessageQueueFactory.DeadLetterSuffix);
                        Directory.CreateDirectory(deadLetters);
                        File.Move(file, Path.Combine(deadLetters, Path.GetFileName(file)));
                        continue;
                    }

                    message.ArrivedTime = DateTime.Now;
                    try
                    {
                        await handler(message);
                    }
                    catch (Exception)
                    {
                        FailedMessageHandler.Handle(message);
                    }
                    Remove(file);
                }
            });
        }

        public IEnumerable<Message> GetAllMessages()
        {
            foreach (var file in Files())
            {
                Message message;
                try
                {
                    message = Read(file);
                }
                catch (Exception)
                {
                    // Taken meanwhile, or no message.
                    continue;
                }
                yield return message;
            }
        }

        public Message ReceiveById(string id)
        {
            var file = Path.Combine(_folder, id + Extension);
            if (!File.Exists(file))
                return null;
            var message = Read(file);
            Remove(file);
            return message;
        }

        public void Purge()
        {
            foreach (var file in Files())
                Remove(file);
        }

        private IEnumerable<string> Files()
        {
            if (!Directory.Exists(_folder))
                return Enumerable.Empty<string>();
            return Directory.GetFiles(_folder, "*" + Extension).OrderBy(p => Path.GetFileName(p), StringComparer.Ordinal);
        }

        /// <summary>
        /// A body whose type this process does not have (a type of another program) is handed on as
        /// its JSON.
        /// </summary>
        private Message Read(string file)
        {
            var json = JObject.Parse(File.ReadAllText(file));
            var bodyTypeName = (string)json["BodyType"];
            var bodyType = bodyTypeName == null ? null : Type.GetType(bodyTypeName, false);
            var body = json["Params"];
            return new Message
            {
                Id = (string)json["Id"] ?? Path.GetFileNameWithoutExtension(file),
                Params = body == null || body.Type == JTokenType.Null ? null : bodyType == null ? body : body.ToObject(bodyType, Serializer),
                Status = json["Status"] == null || json["Status"].Type == JTokenType.Null ? null : json["Status"].ToObject<MessageStatus>(Serializer),
                Parent = this
            };
        }

        private static void Remove(string file)
        {
            try
            {
                File.Delete(file);
            }
            catch (IOException)
            {
            }
        }
    }
}
