using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Command event Handler
    /// </summary>
    public delegate void CommandHandler(Command cmd);

    /// <summary>
    /// Command Manager
    /// </summary>
    public class CommandManager
    
    {
        /// <summary>
        /// Created eagerly by the type initializer; the private constructor keeps this the only
        /// instance.
        /// </summary>
        private static CommandManager instance = new CommandManager();
        /// <summary>
        /// Command Event
        /// </summary>
        public event CommandHandler Execute;

        // For internal use, internal event is dispatch to specific handler which register on
        // the given event.
        private Hashtable delegateMap = new Hashtable();

        private CommandManager()
        {
        }

        /// <summary>
        /// instance of this class.
        /// </summary>
        public static CommandManager Instance
        {
            get { return CommandManager.instance; }
        }

        /// <summary>
        /// Send command to all subscribers
        /// </summary>
        /// <param name="cmd">Commmand object</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SendCommand(Command cmd)
        {
            if (Execute != null)
            {
                // Runs under the instance lock, so a slow subscriber blocks every other
                // synchronized call on this manager.
                Execute(cmd);
            }
        }

        //---------------Internal event processing support --------------------------------------------
        // The command name is used as delegate mapping key.
        // The publishers can broadcast a command to the involved subscribers.

        /// <summary>
        /// Subscribe an internal event.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="handler"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SubscribeInternalEvent(string eventName, CommandHandler handler)
        {
            Delegate aDelegate = (Delegate)(delegateMap[eventName]);
            if (aDelegate == null)
            {
                delegateMap[eventName] = handler;
            }
            else
            {
                // Delegate.Combine builds a new chain, so the map must be updated; subscribing the
                // same handler twice makes it run twice.
                aDelegate = Delegate.Combine(aDelegate,handler);
                delegateMap[eventName] = aDelegate;
            }
        }

        /// <summary>
        /// Unsubscribe an internal event.
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="handler"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UnSubscribeInternalEvent(string eventName, CommandHandler handler)
        {
            Delegate aDelegate = (Delegate)(delegateMap[eventName]);
            if (aDelegate != null)
            {
                // Delegate.Remove returns null once the last handler is gone, so the key stays in
                // the map with a null value and later lookups treat it as unsubscribed.
                aDelegate = Delegate.Remove(aDelegate,handler);
                delegateMap[eventName] = aDelegate;
            }
        }

        /// <summary>
        /// Raise an internal event by command
        /// </summary>
        /// <param name="cmd"></param>
        public void RaiseInternalEvent(Command cmd)
        {
            // Reads the map without the instance lock, so a subscribe or unsubscribe may run
            // concurrently; the local copy keeps the null check and the call on the same delegate.
            CommandHandler aDelegate = (CommandHandler)delegateMap[cmd.Name];
            if ( aDelegate != null)
            {
               aDelegate(cmd);
            }
        }

        /// <summary>
        /// Dispatch Command to subscribers.
        /// </summary>
        /// <param name="delegateChain">multicast delegate</param>
        /// <param name="cmd">command object</param>
        private void SyncDispatchCmd(Delegate delegateChain, Command cmd)
        {
			// Walks the invocation list one handler at a time, so each subscriber can be routed to
			// its own thread instead of the whole chain running on the caller's thread.
			IEnumerator e = delegateChain.GetInvocationList().GetEnumerator();
            while (e.MoveNext())
            {
                CommandHandler handler = (CommandHandler)e.Current;
                Object target = handler.Target;
                // A handler whose target is a control must run on that control's thread; Invoke
                // blocks until it finishes there. Static handlers have a null target and always
                // run inline.
                if (target != null && target is ISynchronizeInvoke)
                {
                    ISynchronizeInvoke si = (ISynchronizeInvoke)target;
                    if (si.InvokeRequired)
                        si.Invoke(handler, new Object[] {cmd});
                    else 
                        handler(cmd);
                }
                else
                    handler(cmd);
            }
        }


    }
    //end class
}
