using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using nicoviewLink;
using Xunit;

namespace Tests
{
    public class SleepNowTests
    {
        static readonly Assembly SleepNow = Assembly.Load("SleepNow");

        [Theory]
        [InlineData("/resting /sleep", "/resting /sleepは同時指定は無効です")]
        [InlineData("/run /sleep", "/runと/sleepは同時指定は無効です")]
        [InlineData("/wait=x /run", "/wait=に続く数字がない、またはエラーです")]
        public void RejectedSwitchesPrintTheirMessage(string switches, string message)
        {
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { SleepNow.EntryPoint.Invoke(null, new object[] { switches.Split(' ') }); }
            finally { Console.SetOut(console); }
            Assert.Equal(message, output.ToString().Trim());
        }

        // castviewer and SleepNow each in a domain of their own, as in their own processes
        [Fact]
        public void ShutdownReachesTheViewer()
        {
            var viewer = AppDomain.CreateDomain("castviewer", null, AppDomain.CurrentDomain.SetupInformation);
            var sleepNow = AppDomain.CreateDomain("SleepNow", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                viewer.DoCallBack(RegisterAsTheViewer);
                sleepNow.DoCallBack(PostShutdownAsSleepNow);
                Assert.Equal("@shutdown", viewer.GetData("received"));
            }
            finally
            {
                AppDomain.Unload(sleepNow);
                AppDomain.Unload(viewer);
            }
        }

        static void RegisterAsTheViewer()
        {
            RemoteObject.RegisterServer((command, name, message) => AppDomain.CurrentDomain.SetData("received", message));
        }

        static void PostShutdownAsSleepNow()
        {
            var productname = SleepNow.GetType("SleeoNow.Program").GetField("productname", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            ChannelServices.RegisterChannel(new IpcClientChannel(), false);
            RemotingConfiguration.RegisterWellKnownClientType(typeof(RemoteObject), "ipc://" + productname + "/Program");
            // as SleepNow writes it: under Mono, new RemoteObject().RemotePostOwnerComment(…) runs locally
            var obj = new RemoteObject();
            obj.RemotePostOwnerComment("", "", "@shutdown");
        }
    }
}
