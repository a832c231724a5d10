using System;
using System.Collections.Generic;
using CalmeLio.Common.HDVR;
using Xunit;

namespace HDVR.Driver.Tests
{
    /// <summary>
    /// The project's wrapper Command over the native evapicwrap (its stand-in): messages through the
    /// native callback, and failures turned into evAPIException.
    /// </summary>
    [Collection("host")]
    public class WrapperTests
    {
        [Fact]
        public void SelectRaisesQueuedMessagesWithTheirPayload()
        {
            short port = StandIn.FreePort();
            var received = new List<MessageReceivedEventArgs>();
            var when = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Utc);
            using (var command = new Command(StandIn.Ip, port, "admin", "secret"))
            {
                command.MessageReceived += (s, e) => { Assert.Same(command, s); received.Add(e); };
                StandIn.QueueEvent(port, (int)TagParamType.DeviceMotionAlarm, 1, 3, when);
                command.Select();
            }

            var message = Assert.Single(received);
            Assert.Equal(TagParamType.DeviceMotionAlarm, (TagParamType)message.Param);
            Assert.Equal(1, message.Value);
            Assert.Equal(3u, message.Payload.camera);
            Assert.Equal(when, message.Payload.UtcDateTime);
        }

        [Fact]
        public void FailuresThrowEvApiExceptionOfTheirKind()
        {
            short port = StandIn.FreePort();
            var login = Assert.Throws<evAPIException>(() => new Command(StandIn.Ip, port, "", "secret"));
            Assert.Equal(evAPIExceptionType.Login, login.ExceptionType);

            using (var command = new Command(StandIn.Ip, port, "admin", "secret"))
            {
                Assert.Equal(evAPIExceptionType.Default, Assert.Throws<evAPIException>(() => command.PTZGotoPreset(1, 9)).ExceptionType);
                Assert.True(command.GetSocket() >= 0);
                StandIn.Drop(port);
                Assert.Equal(-1, command.GetSocket());
                Assert.Equal(evAPIExceptionType.SelectError, Assert.Throws<evAPIException>(() => command.Select()).ExceptionType);
            }
        }
    }
}
