/*
 * Exposes a Java MP4 box class to managed code as a subclass of AbstractBox, so C# can construct
 * it, read its content size, get and set nine int fields, and parse or serialize it through
 * java.nio.ByteBuffer. Every member resolves a JNI method ID once, caches it in a static field,
 * and then calls into Java with it. Each Java method also has a static handler and a static n_
 * callback, which let Java call back into a managed subclass that overrides the member. Whether an
 * instance call goes virtual or nonvirtual depends on comparing GetType() with ThresholdType,
 * which keeps managed overrides from recursing into themselves.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
	/// <summary>
	/// Binds this type to the named Java class; DoNotGenerateAcw=true means no Android callable
	/// wrapper is produced for this type itself, since the Java class already exists on the Java
	/// side.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/GenericMediaHeaderTextAtom", DoNotGenerateAcw=true)]
	public class GenericMediaHeaderTextAtom : global::Com.Googlecode.Mp4parser.AbstractBox {
		/// <summary>
		/// Cached JNI class reference, zero until class_ref is first read; declared new so this
		/// binding keeps its own class handle apart from the one AbstractBox caches for its Java
		/// class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on first use and returns the cached value afterwards,
		/// so every method-ID lookup below works against this exact Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/GenericMediaHeaderTextAtom", ref java_class_handle);
			}
		}

		/// <summary>
		/// Feeds the nonvirtual branch of every member below, which targets this Java class's own
		/// implementation of each method.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Members compare GetType() with this to learn whether the instance is exactly this class
		/// or a managed subclass of it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (GenericMediaHeaderTextAtom); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// new wrapper takes ownership of javaReference or leaves it to the caller.
		/// </summary>
		protected GenericMediaHeaderTextAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, resolved on the first direct construction
		/// and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public GenericMediaHeaderTextAtom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a nonzero Handle here means a Java peer has
			// already been attached, and creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;
			// A managed subclass has its own Java type, so the instance is created from GetType()
			// instead of class_ref; otherwise the Java object would lack the subclass's registered
			// overrides.
			if (GetType () != typeof (GenericMediaHeaderTextAtom)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			// Only a direct instance of this class reaches this point, and the constructor ID is
			// looked up just once across all such instances.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the Java object and FinishCreateInstance runs its
			// constructor; TransferLocalRef makes this wrapper own the returned local reference
			// and release it.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Delegate for the Java-to-managed getContentSize callback, built the first time the
		/// handler is asked for it and then reused.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// The name of this method is the third argument of the Register attribute on ContentSize;
		/// the runtime calls it when a managed subclass overrides ContentSize and the Java method
		/// must be routed to managed code.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point when Java calls getContentSize on an object whose managed type overrides it:
		/// the wrapper is looked up without taking ownership of native__this, and the virtual
		/// property is read, so the override decides the result.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getContentSize with signature ()J, that is, no arguments and a Java long
		/// result.
		/// </summary>
		static IntPtr id_getContentSize;
		/// <summary>
		/// Overrides the protected base member, so only this type and its subclasses can read it,
		/// and the value comes from the Java implementation.
		/// </summary>
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")] get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				// For an exact instance a virtual call lets Java pick the method; for a managed
				// subclass the call is made nonvirtually against ThresholdClass, otherwise a
				// subclass override that calls base.ContentSize would travel back through
				// n_GetContentSize into itself without end.
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getUnknown_1 on a managed subclass; null until
		/// GetGetUnknown_1Handler first runs.
		/// </summary>
		static Delegate cb_getUnknown_1;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Unknown_1 getter, so the runtime can find it by
		/// that string when it binds the Java method to managed code.
		/// </summary>
		static Delegate GetGetUnknown_1Handler ()
		{
			if (cb_getUnknown_1 == null)
				cb_getUnknown_1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_1);
			return cb_getUnknown_1;
		}

		/// <summary>
		/// Returns the managed value of Unknown_1, which may come from a subclass override, to the
		/// Java caller as a JNI int.
		/// </summary>
		static int n_GetUnknown_1 (IntPtr jnienv, IntPtr native__this)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Unknown_1;
		}
#pragma warning restore 0169

		static Delegate cb_setUnknown_1_I;
#pragma warning disable 0169
		/// <summary>
		/// The Action shape takes the JNI environment, the Java this, and the new int value, which
		/// matches the (I)V signature of setUnknown_1.
		/// </summary>
		static Delegate GetSetUnknown_1_IHandler ()
		{
			if (cb_setUnknown_1_I == null)
				cb_setUnknown_1_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_1_I);
			return cb_setUnknown_1_I;
		}

		/// <summary>
		/// Wraps the Java this without owning it and assigns through the virtual property, so a
		/// managed override of the setter receives the value Java passed.
		/// </summary>
		static void n_SetUnknown_1_I (IntPtr jnienv, IntPtr native__this, int unknown_1)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unknown_1 = unknown_1;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter IDs are separate fields because each Java method has its own ID, and
		/// either one may be resolved first.
		/// </summary>
		static IntPtr id_getUnknown_1;
		static IntPtr id_setUnknown_1_I;
		/// <summary>
		/// The value is carried as a 32-bit Java int in both directions; nothing on the managed
		/// side checks or converts its range.
		/// </summary>
		public virtual unsafe int Unknown_1 {
			[Register ("getUnknown_1", "()I", "GetGetUnknown_1Handler")]
			get {
				if (id_getUnknown_1 == IntPtr.Zero)
					id_getUnknown_1 = JNIEnv.GetMethodID (class_ref, "getUnknown_1", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getUnknown_1);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_1", "()I"));
			}
			[Register ("setUnknown_1", "(I)V", "GetSetUnknown_1_IHandler")]
			set {
				if (id_setUnknown_1_I == IntPtr.Zero)
					id_setUnknown_1_I = JNIEnv.GetMethodID (class_ref, "setUnknown_1", "(I)V");
				// A one-slot stackalloc holds the single argument only for the duration of this
				// call, with no heap allocation.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The same virtual-or-nonvirtual choice as the getter, so a subclass that
				// overrides the setter and calls base reaches Java's setUnknown_1 and not its own
				// callback.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUnknown_1_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_1", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Unknown_2 follows the same callback layout as Unknown_1 and uses Java getUnknown_2 for
		/// reads.
		/// </summary>
		static Delegate cb_getUnknown_2;
#pragma warning disable 0169
		static Delegate GetGetUnknown_2Handler ()
		{
			if (cb_getUnknown_2 == null)
				cb_getUnknown_2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_2);
			return cb_getUnknown_2;
		}

		/// <summary>
		/// Used only when Java itself calls getUnknown_2 on an instance of a managed subclass.
		/// </summary>
		static int n_GetUnknown_2 (IntPtr jnienv, IntPtr native__this)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Unknown_2;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setUnknown_2 that must reach a managed override.
		/// </summary>
		static Delegate cb_setUnknown_2_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_2_IHandler ()
		{
			if (cb_setUnknown_2_I == null)
				cb_setUnknown_2_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_2_I);
			return cb_setUnknown_2_I;
		}

		/// <summary>
		/// A subclass setter override receives unknown_2 exactly as Java passed it.
		/// </summary>
		static void n_SetUnknown_2_I (IntPtr jnienv, IntPtr native__this, int unknown_2)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unknown_2 = unknown_2;
		}
#pragma warning restore 0169

		static IntPtr id_getUnknown_2;
		static IntPtr id_setUnknown_2_I;
		public virtual unsafe int Unknown_2 {
			[Register ("getUnknown_2", "()I", "GetGetUnknown_2Handler")]
			get {
				if (id_getUnknown_2 == IntPtr.Zero)
					id_getUnknown_2 = JNIEnv.GetMethodID (class_ref, "getUnknown_2", "()I");
				// A direct instance makes a plain virtual call, while a subclass instance is
				// pinned to this Java class's method.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getUnknown_2);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_2", "()I"));
			}
			[Register ("setUnknown_2", "(I)V", "GetSetUnknown_2_IHandler")]
			set {
				if (id_setUnknown_2_I == IntPtr.Zero)
					id_setUnknown_2_I = JNIEnv.GetMethodID (class_ref, "setUnknown_2", "(I)V");
				// The value is packed into a JValue so the JNI call can pass it as an int
				// argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUnknown_2_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_2", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Unknown_3 is mapped to Java getUnknown_3 and setUnknown_3 in the same way as the fields
		/// above.
		/// </summary>
		static Delegate cb_getUnknown_3;
#pragma warning disable 0169
		static Delegate GetGetUnknown_3Handler ()
		{
			if (cb_getUnknown_3 == null)
				cb_getUnknown_3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_3);
			return cb_getUnknown_3;
		}

		/// <summary>
		/// Java-to-managed path for reading Unknown_3 from an overriding subclass.
		/// </summary>
		static int n_GetUnknown_3 (IntPtr jnienv, IntPtr native__this)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Unknown_3;
		}
#pragma warning restore 0169

		static Delegate cb_setUnknown_3_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_3_IHandler ()
		{
			if (cb_setUnknown_3_I == null)
				cb_setUnknown_3_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_3_I);
			return cb_setUnknown_3_I;
		}

		/// <summary>
		/// Java-to-managed path for writing Unknown_3; the assignment goes through the virtual
		/// setter.
		/// </summary>
		static void n_SetUnknown_3_I (IntPtr jnienv, IntPtr native__this, int unknown_3)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unknown_3 = unknown_3;
		}
#pragma warning restore 0169

		static IntPtr id_getUnknown_3;
		static IntPtr id_setUnknown_3_I;
		/// <summary>
		/// Reads and writes hit the Java object each time; no managed copy of the value is kept
		/// here.
		/// </summary>
		public virtual unsafe int Unknown_3 {
			[Register ("getUnknown_3", "()I", "GetGetUnknown_3Handler")]
			get {
				if (id_getUnknown_3 == IntPtr.Zero)
					id_getUnknown_3 = JNIEnv.GetMethodID (class_ref, "getUnknown_3", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getUnknown_3);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_3", "()I"));
			}
			// The setter ID is resolved on first assignment, independently of whether the getter
			// has ever run.
			[Register ("setUnknown_3", "(I)V", "GetSetUnknown_3_IHandler")]
			set {
				if (id_setUnknown_3_I == IntPtr.Zero)
					id_setUnknown_3_I = JNIEnv.GetMethodID (class_ref, "setUnknown_3", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUnknown_3_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_3", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for Unknown_4 reads coming from Java.
		/// </summary>
		static Delegate cb_getUnknown_4;
#pragma warning disable 0169
		static Delegate GetGetUnknown_4Handler ()
		{
			if (cb_getUnknown_4 == null)
				cb_getUnknown_4 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_4);
			return cb_getUnknown_4;
		}

		/// <summary>
		/// Returns Unknown_4 as seen by the most-derived managed type.
		/// </summary>
		static int n_GetUnknown_4 (IntPtr jnienv, IntPtr native__this)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Unknown_4;
		}
#pragma warning restore 0169

		static Delegate cb_setUnknown_4_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_4_IHandler ()
		{
			if (cb_setUnknown_4_I == null)
				cb_setUnknown_4_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_4_I);
			return cb_setUnknown_4_I;
		}

		/// <summary>
		/// Forwards a Java-side setUnknown_4 call to the managed setter.
		/// </summary>
		static void n_SetUnknown_4_I (IntPtr jnienv, IntPtr native__this, int unknown_4)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unknown_4 = unknown_4;
		}
#pragma warning restore 0169

		static IntPtr id_getUnknown_4;
		static IntPtr id_setUnknown_4_I;
		/// <summary>
		/// Unknown_4 uses the Java accessors getUnknown_4 and setUnknown_4.
		/// </summary>
		public virtual unsafe int Unknown_4 {
			[Register ("getUnknown_4", "()I", "GetGetUnknown_4Handler")]
			get {
				if (id_getUnknown_4 == IntPtr.Zero)
					id_getUnknown_4 = JNIEnv.GetMethodID (class_ref, "getUnknown_4", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getUnknown_4);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_4", "()I"));
			}
			[Register ("setUnknown_4", "(I)V", "GetSetUnknown_4_IHandler")]
			set {
				if (id_setUnknown_4_I == IntPtr.Zero)
					id_setUnknown_4_I = JNIEnv.GetMethodID (class_ref, "setUnknown_4", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// The nonvirtual branch resolves the method ID against ThresholdClass at call time
				// instead of using the cached field.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUnknown_4_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_4", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for Unknown_5 reads coming from Java.
		/// </summary>
		static Delegate cb_getUnknown_5;
#pragma warning disable 0169
		static Delegate GetGetUnknown_5Handler ()
		{
			if (cb_getUnknown_5 == null)
				cb_getUnknown_5 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_5);
			return cb_getUnknown_5;
		}

		/// <summary>
		/// Hands the managed Unknown_5 value back to Java.
		/// </summary>
		static int n_GetUnknown_5 (IntPtr jnienv, IntPtr native__this)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Unknown_5;
		}
#pragma warning restore 0169

		static Delegate cb_setUnknown_5_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_5_IHandler ()
		{
			if (cb_setUnknown_5_I == null)
				cb_setUnknown_5_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_5_I);
			return cb_setUnknown_5_I;
		}

		/// <summary>
		/// Applies a Java-side write of Unknown_5 through the virtual managed setter.
		/// </summary>
		static void n_SetUnknown_5_I (IntPtr jnienv, IntPtr native__this, int unknown_5)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unknown_5 = unknown_5;
		}
#pragma warning restore 0169

		static IntPtr id_getUnknown_5;
		static IntPtr id_setUnknown_5_I;
		/// <summary>
		/// Unknown_5 is bound to getUnknown_5 and setUnknown_5 with int signatures.
		/// </summary>
		public virtual unsafe int Unknown_5 {
			[Register ("getUnknown_5", "()I", "GetGetUnknown_5Handler")]
			get {
				if (id_getUnknown_5 == IntPtr.Zero)
					id_getUnknown_5 = JNIEnv.GetMethodID (class_ref, "getUnknown_5", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getUnknown_5);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_5", "()I"));
			}
			[Register ("setUnknown_5", "(I)V", "GetSetUnknown_5_IHandler")]
			set {
				if (id_setUnknown_5_I == IntPtr.Zero)
					id_setUnknown_5_I = JNIEnv.GetMethodID (class_ref, "setUnknown_5", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUnknown_5_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_5", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for Unknown_6 reads coming from Java.
		/// </summary>
		static Delegate cb_getUnknown_6;
#pragma warning disable 0169
		static Delegate GetGetUnknown_6Handler ()
		{
			if (cb_getUnknown_6 == null)
				cb_getUnknown_6 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_6);
			return cb_getUnknown_6;
		}

		/// <summary>
		/// Answers Java reads of Unknown_6 from the managed object.
		/// </summary>
		static int n_GetUnknown_6 (IntPtr jnienv, IntPtr native__this)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Unknown_6;
		}
#pragma warning restore 0169

		static Delegate cb_setUnknown_6_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_6_IHandler ()
		{
			if (cb_setUnknown_6_I == null)
				cb_setUnknown_6_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_6_I);
			return cb_setUnknown_6_I;
		}

		/// <summary>
		/// Passes a Java write of Unknown_6 on to the managed setter.
		/// </summary>
		static void n_SetUnknown_6_I (IntPtr jnienv, IntPtr native__this, int unknown_6)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unknown_6 = unknown_6;
		}
#pragma warning restore 0169

		static IntPtr id_getUnknown_6;
		static IntPtr id_setUnknown_6_I;
		/// <summary>
		/// Unknown_6 is bound to getUnknown_6 and setUnknown_6 with int signatures.
		/// </summary>
		public virtual unsafe int Unknown_6 {
			[Register ("getUnknown_6", "()I", "GetGetUnknown_6Handler")]
			get {
				if (id_getUnknown_6 == IntPtr.Zero)
					id_getUnknown_6 = JNIEnv.GetMethodID (class_ref, "getUnknown_6", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getUnknown_6);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_6", "()I"));
			}
			[Register ("setUnknown_6", "(I)V", "GetSetUnknown_6_IHandler")]
			set {
				if (id_setUnknown_6_I == IntPtr.Zero)
					id_setUnknown_6_I = JNIEnv.GetMethodID (class_ref, "setUnknown_6", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUnknown_6_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_6", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for Unknown_7 reads coming from Java.
		/// </summary>
		static Delegate cb_getUnknown_7;
#pragma warning disable 0169
		static Delegate GetGetUnknown_7Handler ()
		{
			if (cb_getUnknown_7 == null)
				cb_getUnknown_7 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_7);
			return cb_getUnknown_7;
		}

		/// <summary>
		/// Answers Java reads of Unknown_7 from the managed object.
		/// </summary>
		static int n_GetUnknown_7 (IntPtr jnienv, IntPtr native__this)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Unknown_7;
		}
#pragma warning restore 0169

		static Delegate cb_setUnknown_7_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_7_IHandler ()
		{
			if (cb_setUnknown_7_I == null)
				cb_setUnknown_7_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_7_I);
			return cb_setUnknown_7_I;
		}

		/// <summary>
		/// Passes a Java write of Unknown_7 on to the managed setter.
		/// </summary>
		static void n_SetUnknown_7_I (IntPtr jnienv, IntPtr native__this, int unknown_7)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unknown_7 = unknown_7;
		}
#pragma warning restore 0169

		static IntPtr id_getUnknown_7;
		static IntPtr id_setUnknown_7_I;
		/// <summary>
		/// Unknown_7 is bound to getUnknown_7 and setUnknown_7 with int signatures.
		/// </summary>
		public virtual unsafe int Unknown_7 {
			[Register ("getUnknown_7", "()I", "GetGetUnknown_7Handler")]
			get {
				if (id_getUnknown_7 == IntPtr.Zero)
					id_getUnknown_7 = JNIEnv.GetMethodID (class_ref, "getUnknown_7", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getUnknown_7);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_7", "()I"));
			}
			[Register ("setUnknown_7", "(I)V", "GetSetUnknown_7_IHandler")]
			set {
				if (id_setUnknown_7_I == IntPtr.Zero)
					id_setUnknown_7_I = JNIEnv.GetMethodID (class_ref, "setUnknown_7", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUnknown_7_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_7", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for Unknown_8 reads coming from Java.
		/// </summary>
		static Delegate cb_getUnknown_8;
#pragma warning disable 0169
		static Delegate GetGetUnknown_8Handler ()
		{
			if (cb_getUnknown_8 == null)
				cb_getUnknown_8 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_8);
			return cb_getUnknown_8;
		}

		/// <summary>
		/// Answers Java reads of Unknown_8 from the managed object.
		/// </summary>
		static int n_GetUnknown_8 (IntPtr jnienv, IntPtr native__this)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Unknown_8;
		}
#pragma warning restore 0169

		static Delegate cb_setUnknown_8_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_8_IHandler ()
		{
			if (cb_setUnknown_8_I == null)
				cb_setUnknown_8_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_8_I);
			return cb_setUnknown_8_I;
		}

		/// <summary>
		/// Passes a Java write of Unknown_8 on to the managed setter.
		/// </summary>
		static void n_SetUnknown_8_I (IntPtr jnienv, IntPtr native__this, int unknown_8)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unknown_8 = unknown_8;
		}
#pragma warning restore 0169

		static IntPtr id_getUnknown_8;
		static IntPtr id_setUnknown_8_I;
		/// <summary>
		/// Unknown_8 is bound to getUnknown_8 and setUnknown_8 with int signatures.
		/// </summary>
		public virtual unsafe int Unknown_8 {
			[Register ("getUnknown_8", "()I", "GetGetUnknown_8Handler")]
			get {
				if (id_getUnknown_8 == IntPtr.Zero)
					id_getUnknown_8 = JNIEnv.GetMethodID (class_ref, "getUnknown_8", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getUnknown_8);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_8", "()I"));
			}
			[Register ("setUnknown_8", "(I)V", "GetSetUnknown_8_IHandler")]
			set {
				if (id_setUnknown_8_I == IntPtr.Zero)
					id_setUnknown_8_I = JNIEnv.GetMethodID (class_ref, "setUnknown_8", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUnknown_8_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_8", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate for Unknown_9 reads coming from Java.
		/// </summary>
		static Delegate cb_getUnknown_9;
#pragma warning disable 0169
		static Delegate GetGetUnknown_9Handler ()
		{
			if (cb_getUnknown_9 == null)
				cb_getUnknown_9 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetUnknown_9);
			return cb_getUnknown_9;
		}

		/// <summary>
		/// Answers Java reads of Unknown_9 from the managed object.
		/// </summary>
		static int n_GetUnknown_9 (IntPtr jnienv, IntPtr native__this)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Unknown_9;
		}
#pragma warning restore 0169

		static Delegate cb_setUnknown_9_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_9_IHandler ()
		{
			if (cb_setUnknown_9_I == null)
				cb_setUnknown_9_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetUnknown_9_I);
			return cb_setUnknown_9_I;
		}

		/// <summary>
		/// Passes a Java write of Unknown_9 on to the managed setter.
		/// </summary>
		static void n_SetUnknown_9_I (IntPtr jnienv, IntPtr native__this, int unknown_9)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Unknown_9 = unknown_9;
		}
#pragma warning restore 0169

		static IntPtr id_getUnknown_9;
		static IntPtr id_setUnknown_9_I;
		/// <summary>
		/// Unknown_9 is the last of the nine int fields and is bound to getUnknown_9 and
		/// setUnknown_9.
		/// </summary>
		public virtual unsafe int Unknown_9 {
			[Register ("getUnknown_9", "()I", "GetGetUnknown_9Handler")]
			get {
				if (id_getUnknown_9 == IntPtr.Zero)
					id_getUnknown_9 = JNIEnv.GetMethodID (class_ref, "getUnknown_9", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getUnknown_9);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUnknown_9", "()I"));
			}
			[Register ("setUnknown_9", "(I)V", "GetSetUnknown_9_IHandler")]
			set {
				if (id_setUnknown_9_I == IntPtr.Zero)
					id_setUnknown_9_I = JNIEnv.GetMethodID (class_ref, "setUnknown_9", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setUnknown_9_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUnknown_9", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Cached delegate that lets Java's _parseDetails reach a managed override.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// The Action shape has three IntPtr parameters: the JNI environment, the Java this, and
		/// the ByteBuffer reference.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Both the box and the buffer are wrapped without taking ownership, because those
		/// references belong to the JNI caller for the duration of the call.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for _parseDetails, whose signature takes one java.nio.ByteBuffer and returns
		/// nothing.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		/// <summary>
		/// Public override of the AbstractBox member: the buffer's Java handle goes to the Java
		/// _parseDetails, and the bytes are read on the Java side, so the buffer's position
		/// afterwards is whatever that Java code leaves.
		/// </summary>
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (content);
			// As with the properties, a managed subclass that calls base._parseDetails reaches the
			// Java implementation and does not loop back through
			// n__parseDetails_Ljava_nio_ByteBuffer_.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
		}

		/// <summary>
		/// Cached delegate that lets Java's getContent reach a managed override.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Receives the buffer that Java passes to getContent and hands it, unowned, to the virtual
		/// managed method.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			GenericMediaHeaderTextAtom __this = Java.Lang.Object.GetObject<GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getContent with signature (Ljava/nio/ByteBuffer;)V.
		/// </summary>
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		/// <summary>
		/// Protected override that passes the caller's buffer to the Java getContent; the wrapper
		/// and the Java method refer to the same Java buffer object, so any change the Java method
		/// makes to it can be seen through byteBuffer after the call.
		/// </summary>
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (byteBuffer);
			// The exact-type check keeps a subclass's base.GetContent call from re-entering its
			// own override by way of the registered callback.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
		}
	}
}
