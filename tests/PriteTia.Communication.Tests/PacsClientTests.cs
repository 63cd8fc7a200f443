using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DoorControllerStandIn;
using PriteTia.Communication.AccessControl;
using PriteTia.Communication.Clients;
using Xunit;

namespace PriteTia.Communication.Tests
{
    /// <summary>
    /// The merged PacsClient against the door-controller stand-in (in this process, free loopback port).
    /// </summary>
    public sealed class PacsClientTests : IDisposable
    {
        private readonly StringWriter _calls = new StringWriter();
        private readonly Server _standIn;
        private readonly TestController _controller;

        public PacsClientTests()
        {
            _standIn = StandIn.Start(out var uri, _calls);
            _controller = new TestController(uri, useWSAddressing: false);
        }

        public void Dispose()
        {
            _standIn.Stop();
        }

        /// <summary>
        /// The lists of PacsClient.BatchedLists ask for GetMaxListBatchSize items a page and follow NextStartReference
        /// until the device has no more, keeping the device's order.
        /// </summary>
        [Fact]
        public async Task ListsArePagedByTheMaxListBatchSize()
        {
            var client = new SmallBatchPacsClient(_controller);
            var tokens = (await client.SetCredentialAsync(Enumerable.Range(0, 5).Select(i => new Credential { Enabled = true }).ToArray())).ToArray();

            var listed = (await client.GetCredentialInfoList()).Select(info => info.token).ToArray();

            Assert.Equal(tokens, listed);
            var limits = Regex.Matches(_calls.ToString(), @" GetCredentialInfoList\s+<GetCredentialInfoList[^>]*>\s*<Limit>(\d+)</Limit>")
                .Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(new[] { "2", "2", "2" }, limits);
        }

        /// <summary>
        /// GetAreasAsync asks each later page from the NextStartReference the device returned, so a list longer
        /// than a page comes back whole, each area once.
        /// </summary>
        [Fact]
        public async Task AreasArePagedFromTheDevicesNextStartReference()
        {
            var client = new PacsClient(_controller);
            var tokens = (await client.SetAreaAsync(Enumerable.Range(0, 150).Select(i => new Area { Name = "Area " + i }).ToArray())).ToArray();

            var listed = (await client.GetAreasAsync()).Select(area => area.token).ToArray();

            Assert.Equal(tokens, listed);
        }

        /// <summary>
        /// Of the twin operator queries the merged client keeps the one run through ClientHandlerAsync: with the
        /// device gone it ends with no result, while the blocking query throws.
        /// </summary>
        [Fact]
        public async Task OperatorQueryEndsWithoutResultWhenTheDeviceIsGone()
        {
            var client = new PacsClient(_controller);
            _standIn.Stop();

            Assert.Null(await client.GetRuleOperatorsAsync());
            Assert.ThrowsAny<Exception>(() => client.GetRuleOperators());
        }

        private sealed class SmallBatchPacsClient : PacsClient
        {
            public SmallBatchPacsClient(IAxisController controller) : base(controller) { }

            protected override int GetMaxListBatchSize() => 2;
        }
    }
}
