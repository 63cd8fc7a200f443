/*
 * Exercises the file-backed message queues that MessageQueueFactory hands out, each test inside a
 * TempFolder so the queue folders land under a fresh "queues" directory. Messages sent on an
 * outbound queue reach an inbound listener at the same address, in order and as the types sent. A
 * body whose stored type name no longer resolves is read back as raw JSON. A throwing handler
 * moves its message to a ".dead" queue while listening goes on, and purge and delete clear a
 * queue. Listening runs in the background, so each test polls with WaitUntil and cancels the token
 * before checking what arrived.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PrilaRio.Interfaces;
using PrilaRio.Messages;
using PrilaRio.Messaging;
using PrilaRio.Messaging.Specification;
using PriteTia;
using Xunit;

namespace PrilaRio.Tests
{
    public class MessagingTests
    {
        /// <summary>
        /// One id for the whole class, passed as a factory parameter; the inbound queue built with
        /// it is asserted to sit at "controller.&lt;id&gt;", so the outbound queue built with the
        /// same parameter is expected to reach the same place.
        /// </summary>
        private static readonly Guid Controller = Guid.NewGuid();

        /// <summary>
        /// Polls every 20 ms for up to 10 seconds, then checks once more, so a condition that turns
        /// true at the last moment still passes and one that never does fails with "timed out".
        /// </summary>
        private static void WaitUntil(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (!condition() && DateTime.UtcNow < deadline)
                Thread.Sleep(20);
            Assert.True(condition(), "timed out");
        }

        [Fact]
        public void Listen_HandsMessagesOnInTheOrderSent_AsTheTypesSent_AndTakesThemOffTheQueue()
        {
            using (var folder = new TempFolder())
            {
                // All three messages are stored before anyone listens, so the listener has to pick
                // up a backlog that is already there.
                var outbound = MessageQueueFactory.CreateOutbound("controller", parameters: new object[] { Controller });
                outbound.Send(new Message { Params = new Command.Connect { Reset = true, Tag = 1 } });
                outbound.Send(new Message { Params = new Command.ExecuteMethod { Method = "SetDoor", Tag = 2 } });
                outbound.Send(new Message { Params = new IStatus[] { new Status { Token = "t", Controller = Controller, Online = true } } });

                var received = new ConcurrentQueue<Message>();
                using (var cancellation = new CancellationTokenSource())
                {
                    var inbound = MessageQueueFactory.CreateInbound("controller", MessagePattern.PublishSubscribe, parameters: new object[] { Controller });
                    Assert.Equal("controller." + Controller, inbound.Address);
                    // Listen returns while the handler goes on running on another thread (the test
                    // carries on to poll), which is why received is a ConcurrentQueue.
                    inbound.Listen(m => { received.Enqueue(m); return Task.CompletedTask; }, cancellation.Token);
                    WaitUntil(() => received.Count == 3);
                    cancellation.Cancel();
                }

                var messages = received.ToArray();
                Assert.True(((Command.Connect)messages[0].Params).Reset);
                Assert.Equal("SetDoor", ((Command.ExecuteMethod)messages[1].Params).Method);
                // BodyType records the runtime type of Params, here ExecuteMethod.
                Assert.Equal(typeof(Command.ExecuteMethod), messages[1].BodyType);
                var status = Assert.IsType<Status>(((IStatus[])messages[2].Params).Single());
                Assert.Equal(Controller, status.Controller);
                // Handled messages are removed from the queue, so a queue opened at the same
                // address without creating one must turn empty; WaitUntil allows for the removal
                // trailing the handler.
                WaitUntil(() => !MessageQueueFactory.CreateDefault("controller." + Controller, false).GetAllMessages().Any());
            }
        }

        [Fact]
        public void Read_GivesABodyOfAnUnknownTypeAsItsJson()
        {
            using (var folder = new TempFolder())
            {
                var queue = MessageQueueFactory.CreateOutbound("events");
                queue.Send(new Message { Params = new[] { new Status { Token = "e" } } });
                // Each message is one file under queues/<address>; Single also checks that exactly
                // one was written.
                var file = Directory.GetFiles(Path.Combine(folder.Path, "queues", "events")).Single();
                // The stored type name is rewritten to a type this code does not define, so
                // reading the message cannot rebuild the Status array.
                File.WriteAllText(file, File.ReadAllText(file).Replace("PriteTia.Status[], PrilaRio", "Other.Event[], Other"));

                var message = queue.GetAllMessages().Single();
                // The body comes back as a JArray of the serialized array, so the first element's
                // Token can still be read.
                Assert.Equal("e", (string)Assert.IsType<JArray>(message.Params)[0]["Token"]);
            }
        }

        [Fact]
        public void AFailedHandler_SendsTheMessageWithItsStatusToTheDeadLetters_AndListeningGoesOn()
        {
            using (var folder = new TempFolder())
            {
                var queue = MessageQueueFactory.CreateInbound("controller", MessagePattern.PublishSubscribe, parameters: new object[] { Controller });
                queue.Send(new Message { Params = new Command.Disconnect() });
                queue.Send(new Message { Params = new Command.SendStatus() });
                // A file that is not valid JSON sits among the two messages; the listener must
                // pass over it, and the assertions below find it moved to the dead-letter folder.
                File.WriteAllText(Path.Combine(folder.Path, "queues", queue.Address, "0-no-message.json"), "{ not json");

                var handled = new ConcurrentQueue<string>();
                using (var cancellation = new CancellationTokenSource())
                {
                    queue.Listen(m =>
                    {
                        handled.Enqueue(m.MessageType);
                        if (m.Params is Command.Disconnect)
                        {
                            // The status is set on the message before the throw, and the dead
                            // letter is expected to carry it.
                            m.Status = new MessageStatus { Command = m.Params.ToString(), Failed = true };
                            throw new InvalidOperationException("fails");
                        }
                        return Task.CompletedTask;
                    }, cancellation.Token);
                    // Two handled messages show that listening went on after the first handler
                    // threw.
                    WaitUntil(() => handled.Count == 2);
                    cancellation.Cancel();
                }

                // The handler sees the messages in the order sent, and the unreadable file never
                // reaches it.
                Assert.Equal(new[] { "Disconnect", "SendStatus" }, handled.ToArray());
                // Dead letters go to a queue whose address is the source address plus ".dead";
                // true lets the factory create it if it is not there.
                var deadLetters = MessageQueueFactory.CreateDefault(queue.Address + ".dead", true);
                WaitUntil(() => deadLetters.GetAllMessages().Count() == 1);
                var dead = deadLetters.GetAllMessages().Single();
                Assert.IsType<Command.Disconnect>(dead.Params);
                Assert.True(dead.Status.Failed);
                Assert.Equal("Disconnect", dead.Status.Command);
                // The file that was no message is kept beside it, as it was.
                Assert.True(File.Exists(Path.Combine(folder.Path, "queues", queue.Address + ".dead", "0-no-message.json")));

                // ReceiveById takes the message off the queue: it is returned once, the queue is
                // then empty, and a second call gives null.
                Assert.NotNull(deadLetters.ReceiveById(dead.Id));
                Assert.Empty(deadLetters.GetAllMessages());
                Assert.Null(deadLetters.ReceiveById(dead.Id));
            }
        }

        [Fact]
        public void PurgeAndDelete_EmptyAndRemoveTheQueue()
        {
            using (var folder = new TempFolder())
            {
                var queue = MessageQueueFactory.CreateDefault("controller.x.dead", true);
                queue.Send(new Message { Params = new Command.Connect() });
                queue.Send(new Message { Params = new Command.Connect() });
                queue.Purge();
                Assert.Empty(queue.GetAllMessages());

                queue.Send(new Message { Params = new Command.Connect() });
                MessageQueueFactory.Delete(queue);
                // Opening the address without creation now gives null, so Delete removed the queue
                // even with a message still in it.
                Assert.Null(MessageQueueFactory.CreateDefault("controller.x.dead", false));
            }
        }
    }
}
