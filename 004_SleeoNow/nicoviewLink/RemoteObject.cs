using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Lifetime;

namespace nicoviewLink
{
    /// <summary>
    /// Published by castviewer.exe at ipc://しょころ(仮)/Program; SleepNow.exe calls it, and the call runs
    /// PostOwnerComment in the viewer's process.
    /// </summary>
    public class RemoteObject : MarshalByRefObject
    {
        public static Action<string, string, string> PostOwnerComment;

        // The port name is SleepNow's productname. Mono refuses ensureSecurity = true on IPC channels.
        public static void RegisterServer(Action<string, string, string> postOwnerComment)
        {
            PostOwnerComment = postOwnerComment;
            ChannelServices.RegisterChannel(new IpcServerChannel("しょころ(仮)"), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteObject), "Program", WellKnownObjectMode.Singleton);
        }

        // A second castviewer.exe calls the first one (which holds the server) through this.
        public static void PostToServer(string message)
        {
            ChannelServices.RegisterChannel(new IpcClientChannel(), false);
            ((RemoteObject)Activator.GetObject(typeof(RemoteObject), "ipc://しょころ(仮)/Program")).RemotePostOwnerComment("", "", message);
        }

        public override Object InitializeLifetimeService()
        {
            var lease = (ILease)base.InitializeLifetimeService();
            if ( lease.CurrentState == LeaseState.Initial ) {
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }

        public void RemotePostOwnerComment(string command, string name, string message)
        {
            if ( PostOwnerComment != null ) {
                PostOwnerComment(command, name, message);
            }
        }
    }
}
