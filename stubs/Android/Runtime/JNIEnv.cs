// Plain stand-in of the Android runtime (Mono.Android's Android.Runtime.JNIEnv): this machine has no
// Java VM, so every call that needs one throws; releasing a null reference and reading a null handle
// do what they do on Android.
using System;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	public static unsafe class JNIEnv
	{
		static Exception NoVm () => new NotSupportedException ("No Java VM on this machine (Mono.Android stand-in).");

		public static IntPtr FindClass (string classname) => throw NoVm ();
		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle != IntPtr.Zero ? cachedJniClassHandle : throw NoVm ();
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => throw NoVm ();
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => throw NoVm ();
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => throw NoVm ();
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => throw NoVm ();
		public static IntPtr GetObjectClass (IntPtr jobject) => throw NoVm ();
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => throw NoVm ();
		public static string GetClassNameFromInstance (IntPtr jobject) => throw NoVm ();

		// The JNI name of a bound type is the name its Register attribute gives.
		public static string GetJniName (Type type) =>
			type.GetCustomAttributes (typeof (RegisterAttribute), false).Cast<RegisterAttribute> ().FirstOrDefault ()?.Name ?? "java/lang/Object";

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => throw NoVm ();
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => throw NoVm ();
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters) => throw NoVm ();
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters) => throw NoVm ();
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => throw NoVm ();
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => throw NoVm ();
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) => throw NoVm ();
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) => throw NoVm ();

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => throw NoVm ();
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoVm ();
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => throw NoVm ();
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => throw NoVm ();
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => throw NoVm ();
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) => throw NoVm ();
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => throw NoVm ();
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => throw NoVm ();
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoVm ();
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => throw NoVm ();
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => throw NoVm ();
		public static sbyte CallByteMethod (IntPtr jobject, IntPtr jmethod) => throw NoVm ();
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => throw NoVm ();
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => throw NoVm ();
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) => throw NoVm ();
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoVm ();
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => throw NoVm ();
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => throw NoVm ();
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => throw NoVm ();
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => throw NoVm ();
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoVm ();
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) => throw NoVm ();
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => throw NoVm ();
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod) => throw NoVm ();
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => throw NoVm ();

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => throw NoVm ();
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => throw NoVm ();
		public static bool GetBooleanField (IntPtr jobject, IntPtr jfieldID) => throw NoVm ();
		public static int GetIntField (IntPtr jobject, IntPtr jfieldID) => throw NoVm ();
		public static int GetStaticIntField (IntPtr jclass, IntPtr jfieldID) => throw NoVm ();
		public static long GetLongField (IntPtr jobject, IntPtr jfieldID) => throw NoVm ();
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) => throw NoVm ();
		public static void SetField (IntPtr jobject, IntPtr jfieldID, bool val) => throw NoVm ();
		public static void SetField (IntPtr jobject, IntPtr jfieldID, int val) => throw NoVm ();
		public static void SetField (IntPtr jobject, IntPtr jfieldID, long val) => throw NoVm ();
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) => throw NoVm ();
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, int val) => throw NoVm ();

		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject == IntPtr.Zero ? IntPtr.Zero : throw NoVm ();
		public static void DeleteGlobalRef (IntPtr jobject) { if (jobject != IntPtr.Zero) throw NoVm (); }
		public static void DeleteLocalRef (IntPtr jobject) { if (jobject != IntPtr.Zero) throw NoVm (); }
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : throw NoVm ();
		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : throw NoVm ();
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => value == IntPtr.Zero ? null : throw NoVm ();

		public static IntPtr NewArray (byte[] array) => array == null ? IntPtr.Zero : throw NoVm ();
		public static IntPtr NewArray (short[] array) => array == null ? IntPtr.Zero : throw NoVm ();
		public static IntPtr NewArray (int[] array) => array == null ? IntPtr.Zero : throw NoVm ();
		public static IntPtr NewArray (long[] array) => array == null ? IntPtr.Zero : throw NoVm ();
		public static IntPtr NewArray (string[] array) => array == null ? IntPtr.Zero : throw NoVm ();
		public static IntPtr NewArray<T> (T[] array) => array == null ? IntPtr.Zero : throw NoVm ();
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type = null) => array_ptr == IntPtr.Zero ? null : throw NoVm ();
		public static T[] GetArray<T> (IntPtr array_ptr) => array_ptr == IntPtr.Zero ? null : throw NoVm ();
		public static T[] GetArray<T> (Java.Lang.Object[] array) => array?.Cast<T> ().ToArray ();
		public static void CopyArray (IntPtr src, byte[] dest) => throw NoVm ();
		public static void CopyArray (IntPtr src, short[] dest) => throw NoVm ();
		public static void CopyArray (IntPtr src, int[] dest) => throw NoVm ();
		public static void CopyArray (IntPtr src, long[] dest) => throw NoVm ();
		public static void CopyArray (IntPtr src, string[] dest) => throw NoVm ();
		public static void CopyArray<T> (IntPtr src, T[] dest) => throw NoVm ();
		public static void CopyArray (byte[] src, IntPtr dest) => throw NoVm ();
		public static void CopyArray (long[] src, IntPtr dest) => throw NoVm ();
		public static void CopyArray (string[] src, IntPtr dest) => throw NoVm ();
	}
}
