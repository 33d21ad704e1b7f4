/*
 * Helpers that turn native integer return codes into exceptions and wrap engine getters and
 * setters: Get and Set call the native function, pass its code to CheckOk, which treats zero as
 * success, and convert values between managed and native types. PopulateEventMap builds the
 * callback dispatch table by reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Enterprise.Common;
using Enterprise.Common.Interop;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	internal static class Utilities
	{
		public delegate int ValueGetterDelegate<T>(out T value);

		public static void CheckResult(int actual, int expected)
		{
			if (actual != expected)
			{
				ThrowExceptionForNativeCode(actual);
			}
		}

		public static void ThrowExceptionForNativeCode(int code)
		{
			// Known codes get typed exceptions; any other value is wrapped as a raw integer.
			if (Enum.IsDefined(typeof(NativeErrorCode), code))
			{
				var nativeErrorCode = (NativeErrorCode)code;
				switch (nativeErrorCode)
				{
					case NativeErrorCode.InvalidBases: throw new InvalidBasesException();
					case NativeErrorCode.LicenseExpiredOrMissing: throw new LicenseExpiredOrMissingException();
					default: throw new AntivirusEngineException((NativeErrorCode)code);
				}
			}
			throw new AntivirusEngineException(code);
		}

		public static void CheckOk(this int actual)
		{
			CheckResult(actual, 0);
		}

		public static T1 Get<T,T1>(ValueGetterDelegate<T> function, Converter<T,T1> convert)
		{
			Guard.CheckNotNull(function, "function");
			Guard.CheckNotNull(convert, "convert");

			T actualValue;
			CheckOk(function(out actualValue));

			return convert(actualValue);
		}

		public static T Get<T>(ValueGetterDelegate<T> function)
		{
			return Get<T, T>(function, x => x);
		}

		public static int GetInt(ValueGetterDelegate<uint> function)
		{
			// In an unchecked context a native 4294967295 comes back as -1.
			return Get<uint, int>(function, x => (int)x);
		}

		public static void Set<T>(T value, Func<T, int> function)
		{
			Set(value, function, x => x);
		}

		public static void SetInt(int value, Func<uint, int> function)
		{
			// The reverse cast: -1 is passed to the engine as 4294967295.
			Set(value, function, x => (uint)x);
		}

		public static void Set<T, T1>(T value, Func<T1, int> function, Converter<T, T1> convert)
		{
			CheckOk(function(convert(value)));
		}

		public static void PopulateEventMap(object instance, Dictionary<CallbackEventType, NativeEventHandlerDelegate> map)
		{
			// Only non-public instance methods are scanned; private methods of base classes are
			// not returned.
			var methods = instance.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy);

			foreach (MethodInfo method in methods)
			{
				var attributes = method.GetCustomAttributes(typeof(EventHandlerAttribute), false);
				foreach (EventHandlerAttribute attribute in attributes)
				{
					// Add throws if two methods claim the same event type, and CreateDelegate
					// throws if a signature differs from NativeEventHandlerDelegate.
					map.Add(attribute.EventType, (NativeEventHandlerDelegate)Delegate.CreateDelegate(typeof(NativeEventHandlerDelegate), instance, method));
				}
			}
		}

		public static SafeCoAllocatedMemoryHandle MarshalArray(byte[] data)
		{
			// The caller owns the returned handle; bytes are copied one at a time.
			SafeCoAllocatedMemoryHandle handle = Win32Imports.CoTaskMemAlloc(data.Length);
			for (int i = 0; i < data.Length; i++)
			{
				Marshal.WriteByte(handle.DangerousGetHandle(), i, data[i]);
			}
			return handle;
		}
	}
}
