// Plain stand-in of the Android runtime (Mono.Android's Android.Runtime types): the shapes bound code
// compiles against. Without a Java VM no Java peer is ever made, so a handle here is always zero.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] sbyte b;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] double d;
		[FieldOffset (0)] IntPtr l;

		public JValue (bool value) : this () { z = value; }
		public JValue (sbyte value) : this () { b = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Interface | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	// Ids of library resources are the app's own here: there is nothing to update.
	public static class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	static class Peers
	{
		public static Exception NoVm () => new NotSupportedException ("No Java VM on this machine (Mono.Android stand-in).");
		public static IntPtr ToHandle (object value) => value == null ? IntPtr.Zero : throw NoVm ();
		public static T FromHandle<T> (IntPtr handle) where T : class => handle == IntPtr.Zero ? null : throw NoVm ();
	}

	public class JavaList : Java.Lang.Object
	{
		public static IntPtr ToLocalJniHandle (IList items) => Peers.ToHandle (items);
		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Peers.FromHandle<IList> (handle);
	}

	public class JavaList<T> : JavaList
	{
		public static IntPtr ToLocalJniHandle (IList<T> items) => Peers.ToHandle (items);
		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Peers.FromHandle<IList<T>> (handle);
	}

	public class JavaDictionary<K, V> : Java.Lang.Object
	{
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary) => Peers.ToHandle (dictionary);
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Peers.FromHandle<IDictionary<K, V>> (handle);
	}

	public sealed class JavaArray<T> : Java.Lang.Object
	{
		public static IntPtr ToLocalJniHandle (IList<T> value) => Peers.ToHandle (value);
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Peers.FromHandle<IList<T>> (handle);
	}

	public class InputStreamAdapter : Java.Lang.Object
	{
		public static IntPtr ToLocalJniHandle (Stream value) => Peers.ToHandle (value);
	}

	public class OutputStreamAdapter : Java.Lang.Object
	{
		public static IntPtr ToLocalJniHandle (Stream value) => Peers.ToHandle (value);
	}

	public static class InputStreamInvoker
	{
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Peers.FromHandle<Stream> (handle);
	}

	public static class OutputStreamInvoker
	{
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Peers.FromHandle<Stream> (handle);
	}
}
