/*
 * Performs a one-time native runtime initialization: Initialize takes a lock and creates at most
 * one Initializer, whose constructor calls Module1.__crt_dll_initialize, then returns that shared
 * instance.
 */
using System;
using System.Reflection;
using System.Threading;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
namespace Org.Snmp.Snmp_pp.CRT
{
	public sealed class Auto
	{
		[MiscellaneousBits(1)]
		private class Initializer
		{
			public Initializer()
			{
				Module1.__crt_dll_initialize();
			}

			public void __dtor()
			{
				GC.SuppressFinalize(this);
				typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			}
		}
		private static object _lock = new object();
		private static Initializer _initializer;
		public static object Initialize()
		{
			Monitor.Enter(_lock);
			try
			{
				// The check runs under the lock, so later or concurrent callers get the stored
				// instance and the initialization call never repeats.
				if (_initializer == null)
				{
					_initializer = new Initializer();
				}
			}
			finally
			{
				Monitor.Exit(_lock);
            }
			return _initializer;
		}
		private Auto()
		{
		}
	}
}
