/*
 * Checks that the Command wrapper reports failures from the native evapicwrap library as
 * evAPIException with a matching ExceptionType: an empty user name at connect, a failing PTZ call,
 * and Select after the connection is dropped.
 */
using CalmeLio.Common.HDVR;
using Xunit;

namespace HDVR.Driver.Tests
{
    /// <summary>
    /// The project's wrapper Command over the native evapicwrap (its stand-in): failures turned into
    /// evAPIException.
    /// </summary>
    [Collection("host")]
    public class WrapperTests
    {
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
                // Drop closes the recorder's side; GetSocket then reports -1, and Select throws
                // SelectError.
                Assert.Equal(-1, command.GetSocket());
                Assert.Equal(evAPIExceptionType.SelectError, Assert.Throws<evAPIException>(() => command.Select()).ExceptionType);
            }
        }
    }
}
