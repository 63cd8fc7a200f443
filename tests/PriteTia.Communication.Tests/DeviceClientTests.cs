using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DoorControllerStandIn;
using PriteTia.Communication.Clients;
using PriteTia.Communication.Device;
using Xunit;
using DeviceClient = PriteTia.Communication.Clients.DeviceClient;

namespace PriteTia.Communication.Tests
{
    /// <summary>
    /// The merged DeviceClient against the door-controller stand-in (in this process, free loopback port).
    /// </summary>
    public sealed class DeviceClientTests : IDisposable
    {
        private readonly Server _standIn;
        private readonly TestController _controller;

        public DeviceClientTests()
        {
            _standIn = StandIn.Start(out var uri);
            _controller = new TestController(uri);
        }

        public void Dispose()
        {
            _standIn.Stop();
        }

        /// <summary>
        /// SetDateTime sends the host's local time as UTC (XmlSerializer data types through the task-based
        /// operations); GetDeviceDateTime reads the device clock back in UTC.
        /// </summary>
        [Fact]
        public async Task DeviceClockSetFromLocalTimeIsReadBackInUtc()
        {
            var client = new DeviceClient(_controller);
            var local = new System.DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Local);

            await client.SetDateTime(local, "CET-1", false);
            var device = await client.GetDeviceDateTime();

            Assert.NotNull(device);
            Assert.InRange((device.Value - local.ToUniversalTime()).TotalSeconds, 0, 30);
            Assert.Equal("CET-1", (await client.GetSystemDateAndTime()).TimeZone.TZ);
        }

        /// <summary>The firmware-upgrade check takes the highest supported ONVIF version and compares it with 2.1.</summary>
        [Theory]
        [InlineData("1.2,2.0", false)]
        [InlineData("2.0,2.1", true)]
        [InlineData("2.10,1.0", true)]
        [InlineData("3.0,2.0", true)]
        public void HighestOnvifVersionIsComparedByMajorThenMinor(string versions, bool atLeast21)
        {
            var max = versions.Split(',').Select(v => new OnvifVersion { Major = int.Parse(v.Split('.')[0]), Minor = int.Parse(v.Split('.')[1]) }).Max();

            Assert.Equal(atLeast21, max >= OnvifVersion.v2_1);
        }
    }
}
