/*
 * Lets one side of a .NET Remoting connection trigger events that the object's owner handles: each
 * public call wraps its arguments in an event-args object and raises the matching event. The three
 * signals are opening a live, initializing with session and config data, and closing. The lifetime
 * override sets the initial lease time to zero, which Remoting treats as an infinite lease, so the
 * object is not disconnected when a lease runs out.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting;

namespace RemoteTranceObject
{
    public class ClassFileInfo : MarshalByRefObject
    {
        public override Object InitializeLifetimeService()
        {
            var lease = (ILease)base.InitializeLifetimeService();
            // Lease settings can only be changed while the lease is in its initial state; changing
            // them later throws.
            if ( lease.CurrentState == LeaseState.Initial ) {
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }

        public event RemoteOpenLiveHandler OnRemoteOpenLive;
        /// <summary>
        /// Values are fixed in the constructor and exposed only through read-only properties.
        /// </summary>
        public class RemoteOpenLiveEventArgs : EventArgs
        {
            string _liveid;
            string _title;
            bool _isOwner;
            public string liveid { get { return _liveid; } }
            public string title { get { return _title; } }
            public bool isOwner { get { return _isOwner; } }

            public RemoteOpenLiveEventArgs(string liveid,string title,bool isOwner)
            {
                _liveid = liveid;
                _title = title;
                _isOwner = isOwner;
            }
        }
        public delegate void RemoteOpenLiveHandler(RemoteOpenLiveEventArgs e);
        public void RemoteOpenLivePlugin(string liveid,string title,bool isowner)
        {
            // With no subscriber the call does nothing instead of throwing.
            if ( OnRemoteOpenLive != null ) {
                OnRemoteOpenLive(new RemoteOpenLiveEventArgs(liveid, title,isowner));
            }
        }

        public event RemoteInitializeHandler OnInitialize;
        /// <summary>
        /// Carries the session, config path, plugin name and browser type as strings, unchanged
        /// from the caller.
        /// </summary>
        public class RemoteInitializeEventArgs : EventArgs
        {
            string _sessionInfo;
            string _configPath;
            string _pluginName;
            string _browsertype;
            public string sessionInfo { get { return _sessionInfo; } }
            public string configPath { get { return _configPath; } }
            public string pluginName { get { return _pluginName; } }
            public string browsertype { get { return _browsertype; } }

            public RemoteInitializeEventArgs(string sessionInfo, string configPath, string pluginName, string browsertype)
            {
                _sessionInfo = sessionInfo;
                _configPath = configPath;
                _pluginName = pluginName;
                _browsertype = browsertype;
            }
        }
        public delegate void RemoteInitializeHandler(RemoteInitializeEventArgs e);
        public void RemoteInitialize(string SessionInfo,string configPath,string pluginName,string browsertype)
        {
            // Without a handler attached, the initialization data is silently dropped.
            if ( OnInitialize != null ) {
                OnInitialize(new RemoteInitializeEventArgs(SessionInfo, configPath, pluginName, browsertype));
            }
        }

        public event RemoteCloseHandler OnClose;
        /// <summary>
        /// Close carries no data, so handlers receive a plain EventArgs.
        /// </summary>
        public delegate void RemoteCloseHandler(EventArgs e);
        public void RemoteClose()
        {
            if ( OnClose != null ) {
                OnClose(new EventArgs());
            }
        }

    }
}
