// Stand-in for the Silverlight runtime's Dispatcher: the queue of the plug-in's UI thread, which
// the plug-in's stand-in (stubs/Host) runs after each input.
using System;
using System.Collections.Generic;

namespace System.Windows.Threading
{
    public sealed class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        public void BeginInvoke(Action a)
        {
            this.queue.Enqueue(a);
        }

        /// <summary>
        /// Runs the queue until it is empty. An exception goes to the running application's
        /// UnhandledException; where no handler sets Handled, it stops the caller, as it stops
        /// the plug-in.
        /// </summary>
        internal void Run()
        {
            while (this.queue.Count > 0)
            {
                try
                {
                    this.queue.Dequeue()();
                }
                catch (Exception ex)
                {
                    ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(ex, false);
                    Application.Current?.OnUnhandledException(e);
                    if (!e.Handled)
                    {
                        throw;
                    }
                }
            }
        }
    }
}
