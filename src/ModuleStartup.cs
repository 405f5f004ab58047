using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The module start-up types that the C++/CLI module keeps beside Module1.
namespace CrtImplementationDetails
{
    // Holds the GCHandle of the current start-up stage message (see Module1.HandleHolderCtor).
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct LanguageSupport { }

    internal class Progress
    {
        internal enum State { NotStarted, Started, Completed }
    }

    // Stands for this module, so that metadata tokens resolve against it.
    internal class ThisModule { }

    internal class ModuleLoadException : Exception
    {
        internal ModuleLoadException(string message) : base(message) { }
        internal ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal Exception NestedException { get; }

        internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }

    /// <summary>
    /// Calls the registered handlers once, newest first, when the app domain unloads or the
    /// process exits.
    /// </summary>
    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        private readonly List<EventHandler> handlers = new List<EventHandler>();

        private ModuleUninitializer()
        {
            AppDomain.CurrentDomain.DomainUnload += Uninitialize;
            AppDomain.CurrentDomain.ProcessExit += Uninitialize;
        }

        internal void AddHandler(EventHandler handler)
        {
            lock (handlers)
                handlers.Add(handler);
        }

        private void Uninitialize(object source, EventArgs arguments)
        {
            EventHandler[] toCall;
            lock (handlers)
            {
                toCall = handlers.ToArray();
                handlers.Clear();
            }
            for (int i = toCall.Length - 1; i >= 0; --i)
                toCall[i](source, arguments);
        }
    }
}
