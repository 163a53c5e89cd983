/*
 * Checks RemoteMath both directly and through a hosted singleton, covering empty input, overflow
 * and call counting across proxies.
 */
namespace RemoteSample.Tests
{
    using System;
    using System.Runtime.Remoting;
    using RemoteSample.Components;
    using RemoteSample.Example;
    using Xunit;

    public class RemoteMathTests
    {
        [Fact]
        public void SumsWrapsAndCountsEachCall()
        {
            IRemoteMath math = new RemoteMath();
            Assert.Equal(9, math.Sum(2, 3, 4));
            Assert.Equal(0, math.Sum());
            // int.MaxValue + 1 wraps to int.MinValue, so the sum is not overflow-checked.
            Assert.Equal(int.MinValue, math.Sum(int.MaxValue, 1));
            Assert.Equal(3, math.CallCounter);
        }

        [Fact]
        public void HostedServerCountsTheCallsOfEveryProxy()
        {
            var url = Program.Host();
            var first = (IRemoteMath)Activator.GetObject(typeof(IRemoteMath), url);
            var second = (IRemoteMath)Activator.GetObject(typeof(IRemoteMath), url);
            Assert.True(RemotingServices.IsTransparentProxy(first));
            Assert.True(RemotingServices.IsTransparentProxy(second));
            Assert.Equal(9, first.Sum(2, 3, 4));
            Assert.Equal(5, second.Sum(5));
            // Both proxies reach the same singleton, so the counter is 2 even though first made
            // only one call.
            Assert.Equal(2, first.CallCounter);
        }
    }
}
