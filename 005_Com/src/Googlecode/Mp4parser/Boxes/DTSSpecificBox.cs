/*
 * Exposes a Java box object to managed code as a subclass of AbstractBox, and forwards every
 * operation through JNI to the Java peer held in Handle. Each Java getter/setter pair becomes one
 * managed property. On first use, the accessor caches a JNI method ID in a static field, then
 * calls it virtually for an exact DTSSpecificBox or nonvirtually against ThresholdClass for a
 * managed subclass. For calls coming from Java, each Get...Handler builds a cached delegate to an
 * n_ method, which finds the managed wrapper for the Java object and runs the managed member, so
 * subclass overrides are honoured. The default constructor must create the Java object before any
 * property is used, because every accessor calls through Handle.
 */
using Android.Runtime;
using System;

namespace Com.Googlecode.Mp4parser.Boxes {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/DTSSpecificBox", DoNotGenerateAcw=true)]
	public class DTSSpecificBox : global::Com.Googlecode.Mp4parser.AbstractBox {

		/// <summary>
		/// Holds the Java class handle once FindClass has filled it on first use. The new modifier
		/// hides the base class's field of the same name, so this class resolves its own Java class
		/// rather than AbstractBox's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Passes java_class_handle by ref, so the class lookup happens once and later reads return
		/// the cached handle. Every method ID in this class is resolved against the class returned
		/// here.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/DTSSpecificBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose own implementations the nonvirtual calls target when the
		/// managed object is a subclass rather than DTSSpecificBox itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType(). Equality means the object is exactly
		/// DTSSpecificBox, so an ordinary virtual JNI call reaches the right Java method.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DTSSpecificBox); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether this wrapper takes over
		/// the given reference. This is the constructor shape that Java.Lang.Object.GetObject
		/// relies on when the n_ callbacks need a wrapper for an object created on the Java side.
		/// </summary>
		protected DTSSpecificBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is resolved only the first time an
		/// exact DTSSpecificBox is built and reused for every later one.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/constructor[@name='DTSSpecificBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DTSSpecificBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with no Java object. If Handle is nonetheless set by the time
			// this body runs, a Java peer already exists and a second one must not be created, so
			// construction ends here.
			if (Handle != IntPtr.Zero)
				return;

			// Construction has two paths. A managed subclass must get a Java object of its own
			// registered Java type, while an exact DTSSpecificBox uses this class's cached
			// constructor ID.
			try {
				// For a subclass, creation goes by GetType() and the "()V" signature instead of
				// id_ctor. This makes the Java object an instance of the subclass's own Java type,
				// not of the plain Java DTSSpecificBox.
				if (GetType () != typeof (DTSSpecificBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object just allocated. The local reference
					// was handed to SetHandle with TransferLocalRef, so this wrapper owns it from
					// here on.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact type: the no-argument constructor ID is looked up only when id_ctor is
				// still zero.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation comes first and its reference is stored through SetHandle.
				// FinishCreateInstance then receives that Handle and runs the constructor, so the
				// order of the two calls cannot be swapped.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate through which Java calls of getAvgBitRate reach managed code.
		/// GetGetAvgBitRateHandler fills it once.
		/// </summary>
		static Delegate cb_getAvgBitRate;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method as its third argument, and the runtime
		/// finds it by that name when a managed subclass needs the Java method routed to managed
		/// code. Nothing calls it directly, hence the 0169 warning suppression around it.
		/// </summary>
		static Delegate GetGetAvgBitRateHandler ()
		{
			// Builds the wrapped delegate only on the first request and returns the same instance
			// afterwards. The static field also keeps the delegate reachable for as long as Java
			// may call it.
			if (cb_getAvgBitRate == null)
				cb_getAvgBitRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetAvgBitRate);
			return cb_getAvgBitRate;
		}

		/// <summary>
		/// Java entry point. It looks up the managed wrapper for native__this without taking
		/// ownership of that reference, then reads AvgBitRate, so a subclass override supplies the
		/// long returned to Java.
		/// </summary>
		static long n_GetAvgBitRate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AvgBitRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setAvgBitRate; GetSetAvgBitRate_JHandler fills it on
		/// first request.
		/// </summary>
		static Delegate cb_setAvgBitRate_J;
#pragma warning disable 0169
		/// <summary>
		/// The _J suffix matches the single Java long parameter of the "(J)V" signature; otherwise
		/// this works like the getter's handler.
		/// </summary>
		static Delegate GetSetAvgBitRate_JHandler ()
		{
			if (cb_setAvgBitRate_J == null)
				cb_setAvgBitRate_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetAvgBitRate_J);
			return cb_setAvgBitRate_J;
		}

		/// <summary>
		/// Receives the 64-bit value from Java and assigns it to the managed property, so an
		/// overriding setter in a subclass sees it.
		/// </summary>
		static void n_SetAvgBitRate_J (IntPtr jnienv, IntPtr native__this, long avgBitRate)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AvgBitRate = avgBitRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getAvgBitRate and setAvgBitRate. Zero means not yet looked up; each is
		/// resolved on its first use.
		/// </summary>
		static IntPtr id_getAvgBitRate;
		/// <summary>
		/// Kept apart from the getter's ID because the setter has its own "(J)V" signature.
		/// </summary>
		static IntPtr id_setAvgBitRate_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getAvgBitRate' and count(parameter)=0]"
		public virtual unsafe long AvgBitRate {
			// The "()J" signature means the Java getter returns a long, which is why this property
			// is long and the call below is CallLongMethod.
			[Register ("getAvgBitRate", "()J", "GetGetAvgBitRateHandler")]
			get {
				// Resolves the virtual-call method ID once; later reads reuse it.
				if (id_getAvgBitRate == IntPtr.Zero)
					id_getAvgBitRate = JNIEnv.GetMethodID (class_ref, "getAvgBitRate", "()J");
				try {

					// Exact type: a virtual call through the cached ID. Subclass: a nonvirtual
					// call on ThresholdClass. The nonvirtual call makes Java run its own
					// getAvgBitRate rather than dispatching back into a managed override, which
					// would call this getter again without end. That branch looks its method ID up
					// on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getAvgBitRate);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAvgBitRate", "()J"));
				} finally {
				}
			}
			// Mirrors the getter: "(J)V" takes one long and returns nothing.
			[Register ("setAvgBitRate", "(J)V", "GetSetAvgBitRate_JHandler")]
			set {
				// Resolves the setter ID on first assignment only.
				if (id_setAvgBitRate_J == IntPtr.Zero)
					id_setAvgBitRate_J = JNIEnv.GetMethodID (class_ref, "setAvgBitRate", "(J)V");
				try {
					// A single stack-allocated JValue carries the argument across JNI without a
					// heap allocation. For example, assigning 1536000 stores that number in
					// __args[0] as a Java long.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch rule as the getter: virtual for an exact DTSSpecificBox,
					// nonvirtual against ThresholdClass for a subclass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAvgBitRate_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAvgBitRate", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getChannelLayout, built once by the handler below.
		/// </summary>
		static Delegate cb_getChannelLayout;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the getter's Register attribute, not called directly.
		/// </summary>
		static Delegate GetGetChannelLayoutHandler ()
		{
			if (cb_getChannelLayout == null)
				cb_getChannelLayout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetChannelLayout);
			return cb_getChannelLayout;
		}

		/// <summary>
		/// Resolves the wrapper for native__this without taking its reference, then returns
		/// ChannelLayout so any managed override answers Java.
		/// </summary>
		static int n_GetChannelLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ChannelLayout;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setChannelLayout; the _I suffix marks its int
		/// parameter.
		/// </summary>
		static Delegate cb_setChannelLayout_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and returns the cached one afterwards.
		/// </summary>
		static Delegate GetSetChannelLayout_IHandler ()
		{
			if (cb_setChannelLayout_I == null)
				cb_setChannelLayout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetChannelLayout_I);
			return cb_setChannelLayout_I;
		}

		/// <summary>
		/// Passes the int received from Java into the managed ChannelLayout setter.
		/// </summary>
		static void n_SetChannelLayout_I (IntPtr jnienv, IntPtr native__this, int channelLayout)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChannelLayout = channelLayout;
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily resolved method IDs for the int getter and setter; zero means not yet resolved.
		/// </summary>
		static IntPtr id_getChannelLayout;
		static IntPtr id_setChannelLayout_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getChannelLayout' and count(parameter)=0]"
		public virtual unsafe int ChannelLayout {
			// "()I" means the Java getter returns an int, so this property and its CallIntMethod
			// use int.
			[Register ("getChannelLayout", "()I", "GetGetChannelLayoutHandler")]
			get {
				if (id_getChannelLayout == IntPtr.Zero)
					id_getChannelLayout = JNIEnv.GetMethodID (class_ref, "getChannelLayout", "()I");
				try {

					// Virtual call for an exact DTSSpecificBox; nonvirtual call against
					// ThresholdClass for a subclass, so a subclass calling base.ChannelLayout does
					// not loop back into its own override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getChannelLayout);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannelLayout", "()I"));
				} finally {
				}
			}
			// The setter's "(I)V" signature takes one int and returns nothing.
			[Register ("setChannelLayout", "(I)V", "GetSetChannelLayout_IHandler")]
			set {
				if (id_setChannelLayout_I == IntPtr.Zero)
					id_setChannelLayout_I = JNIEnv.GetMethodID (class_ref, "setChannelLayout", "(I)V");
				try {
					// The int value travels in one stack-allocated JValue.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Chooses between virtual and nonvirtual dispatch exactly as the getter does.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setChannelLayout_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChannelLayout", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Only getContentSize is bound here, so this member has a single delegate and a single
		/// method ID, with no setter counterparts.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Returned by the name given in the Register attribute when a managed subclass overrides
		/// ContentSize.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java entry point that returns the managed ContentSize, so a subclass override supplies
		/// the size Java receives.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getContentSize, resolved on the first read.
		/// </summary>
		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override long ContentSize {
			// Overrides AbstractBox's protected ContentSize; the long value is read from the Java
			// getContentSize ("()J").
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// A subclass reaches the Java DTSSpecificBox implementation through
					// ThresholdClass, so overriding ContentSize and calling the base getter does
					// not recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getCoreLFEPresent.
		/// </summary>
		static Delegate cb_getCoreLFEPresent;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once; later calls return the stored one.
		/// </summary>
		static Delegate GetGetCoreLFEPresentHandler ()
		{
			if (cb_getCoreLFEPresent == null)
				cb_getCoreLFEPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCoreLFEPresent);
			return cb_getCoreLFEPresent;
		}

		/// <summary>
		/// Maps native__this to its managed wrapper and returns CoreLFEPresent as an int.
		/// </summary>
		static int n_GetCoreLFEPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CoreLFEPresent;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setCoreLFEPresent, which takes an int.
		/// </summary>
		static Delegate cb_setCoreLFEPresent_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and then reuses the setter delegate.
		/// </summary>
		static Delegate GetSetCoreLFEPresent_IHandler ()
		{
			if (cb_setCoreLFEPresent_I == null)
				cb_setCoreLFEPresent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCoreLFEPresent_I);
			return cb_setCoreLFEPresent_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed setter, which may be overridden.
		/// </summary>
		static void n_SetCoreLFEPresent_I (IntPtr jnienv, IntPtr native__this, int coreLFEPresent)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CoreLFEPresent = coreLFEPresent;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter method IDs, each resolved on first use.
		/// </summary>
		static IntPtr id_getCoreLFEPresent;
		static IntPtr id_setCoreLFEPresent_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getCoreLFEPresent' and count(parameter)=0]"
		public virtual unsafe int CoreLFEPresent {
			// Bound to the Java getter with an int result ("()I").
			[Register ("getCoreLFEPresent", "()I", "GetGetCoreLFEPresentHandler")]
			get {
				if (id_getCoreLFEPresent == IntPtr.Zero)
					id_getCoreLFEPresent = JNIEnv.GetMethodID (class_ref, "getCoreLFEPresent", "()I");
				try {

					// Virtual dispatch for the exact type; nonvirtual dispatch on ThresholdClass
					// for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCoreLFEPresent);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoreLFEPresent", "()I"));
				} finally {
				}
			}
			// The setter is bound to "(I)V": one int in, nothing out.
			[Register ("setCoreLFEPresent", "(I)V", "GetSetCoreLFEPresent_IHandler")]
			set {
				if (id_setCoreLFEPresent_I == IntPtr.Zero)
					id_setCoreLFEPresent_I = JNIEnv.GetMethodID (class_ref, "setCoreLFEPresent", "(I)V");
				try {
					// Single-argument JValue buffer on the stack for the int value.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch choice as the getter above.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCoreLFEPresent_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCoreLFEPresent", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getCoreLayout.
		/// </summary>
		static Delegate cb_getCoreLayout;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate, creating it the first time.
		/// </summary>
		static Delegate GetGetCoreLayoutHandler ()
		{
			if (cb_getCoreLayout == null)
				cb_getCoreLayout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCoreLayout);
			return cb_getCoreLayout;
		}

		/// <summary>
		/// Returns the managed CoreLayout for the Java object identified by native__this.
		/// </summary>
		static int n_GetCoreLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CoreLayout;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setCoreLayout.
		/// </summary>
		static Delegate cb_setCoreLayout_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setter delegate once and then reuses it.
		/// </summary>
		static Delegate GetSetCoreLayout_IHandler ()
		{
			if (cb_setCoreLayout_I == null)
				cb_setCoreLayout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCoreLayout_I);
			return cb_setCoreLayout_I;
		}

		/// <summary>
		/// Hands the int from Java to the managed CoreLayout setter.
		/// </summary>
		static void n_SetCoreLayout_I (IntPtr jnienv, IntPtr native__this, int coreLayout)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CoreLayout = coreLayout;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getCoreLayout and setCoreLayout, zero until first looked up.
		/// </summary>
		static IntPtr id_getCoreLayout;
		static IntPtr id_setCoreLayout_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getCoreLayout' and count(parameter)=0]"
		public virtual unsafe int CoreLayout {
			// The "()I" signature ties this int property to the Java int getter.
			[Register ("getCoreLayout", "()I", "GetGetCoreLayoutHandler")]
			get {
				if (id_getCoreLayout == IntPtr.Zero)
					id_getCoreLayout = JNIEnv.GetMethodID (class_ref, "getCoreLayout", "()I");
				try {

					// Only the virtual branch reuses the cached ID; the nonvirtual branch looks up
					// the ID against ThresholdClass on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCoreLayout);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoreLayout", "()I"));
				} finally {
				}
			}
			// The setter is bound to "(I)V".
			[Register ("setCoreLayout", "(I)V", "GetSetCoreLayout_IHandler")]
			set {
				if (id_setCoreLayout_I == IntPtr.Zero)
					id_setCoreLayout_I = JNIEnv.GetMethodID (class_ref, "setCoreLayout", "(I)V");
				try {
					// The int argument is packed into one JValue on the stack.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Exact type calls virtually, a subclass calls the Java DTSSpecificBox
					// implementation directly.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCoreLayout_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCoreLayout", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getCoreSize.
		/// </summary>
		static Delegate cb_getCoreSize;
#pragma warning disable 0169
		/// <summary>
		/// Lazily created, then returned unchanged on every later request.
		/// </summary>
		static Delegate GetGetCoreSizeHandler ()
		{
			if (cb_getCoreSize == null)
				cb_getCoreSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCoreSize);
			return cb_getCoreSize;
		}

		/// <summary>
		/// Java-to-managed bridge returning CoreSize as an int.
		/// </summary>
		static int n_GetCoreSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CoreSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setCoreSize.
		/// </summary>
		static Delegate cb_setCoreSize_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request only.
		/// </summary>
		static Delegate GetSetCoreSize_IHandler ()
		{
			if (cb_setCoreSize_I == null)
				cb_setCoreSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCoreSize_I);
			return cb_setCoreSize_I;
		}

		/// <summary>
		/// Assigns the int from Java to the managed CoreSize property.
		/// </summary>
		static void n_SetCoreSize_I (IntPtr jnienv, IntPtr native__this, int coreSize)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CoreSize = coreSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the CoreSize accessors, each resolved when first needed.
		/// </summary>
		static IntPtr id_getCoreSize;
		static IntPtr id_setCoreSize_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getCoreSize' and count(parameter)=0]"
		public virtual unsafe int CoreSize {
			// Int getter bound with the "()I" signature.
			[Register ("getCoreSize", "()I", "GetGetCoreSizeHandler")]
			get {
				if (id_getCoreSize == IntPtr.Zero)
					id_getCoreSize = JNIEnv.GetMethodID (class_ref, "getCoreSize", "()I");
				try {

					// Virtual call for an exact DTSSpecificBox, nonvirtual call through
					// ThresholdClass otherwise.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCoreSize);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoreSize", "()I"));
				} finally {
				}
			}
			// Int setter bound with "(I)V".
			[Register ("setCoreSize", "(I)V", "GetSetCoreSize_IHandler")]
			set {
				if (id_setCoreSize_I == IntPtr.Zero)
					id_setCoreSize_I = JNIEnv.GetMethodID (class_ref, "setCoreSize", "(I)V");
				try {
					// Stack-allocated single JValue for the int argument.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Dispatch rule matches the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCoreSize_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCoreSize", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getDTSSamplingFrequency, one of the long-valued
		/// members.
		/// </summary>
		static Delegate cb_getDTSSamplingFrequency;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Func&lt;IntPtr, IntPtr, long&gt; delegate once and then reuses it.
		/// </summary>
		static Delegate GetGetDTSSamplingFrequencyHandler ()
		{
			if (cb_getDTSSamplingFrequency == null)
				cb_getDTSSamplingFrequency = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDTSSamplingFrequency);
			return cb_getDTSSamplingFrequency;
		}

		/// <summary>
		/// Returns the managed DTSSamplingFrequency, a long, to the Java caller.
		/// </summary>
		static long n_GetDTSSamplingFrequency (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DTSSamplingFrequency;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setDTSSamplingFrequency; _J marks the long parameter.
		/// </summary>
		static Delegate cb_setDTSSamplingFrequency_J;
#pragma warning disable 0169
		/// <summary>
		/// Builds the long-taking setter delegate on first request.
		/// </summary>
		static Delegate GetSetDTSSamplingFrequency_JHandler ()
		{
			if (cb_setDTSSamplingFrequency_J == null)
				cb_setDTSSamplingFrequency_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDTSSamplingFrequency_J);
			return cb_setDTSSamplingFrequency_J;
		}

		/// <summary>
		/// The parameter shares its name with the property, but on the right of the assignment it
		/// refers to the local argument, not the property.
		/// </summary>
		static void n_SetDTSSamplingFrequency_J (IntPtr jnienv, IntPtr native__this, long DTSSamplingFrequency)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DTSSamplingFrequency = DTSSamplingFrequency;
		}
#pragma warning restore 0169

		static IntPtr id_getDTSSamplingFrequency;
		/// <summary>
		/// Method IDs for the long getter and setter, each resolved lazily.
		/// </summary>
		static IntPtr id_setDTSSamplingFrequency_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getDTSSamplingFrequency' and count(parameter)=0]"
		public virtual unsafe long DTSSamplingFrequency {
			// "()J" means the Java getter returns a long, so CallLongMethod is used.
			[Register ("getDTSSamplingFrequency", "()J", "GetGetDTSSamplingFrequencyHandler")]
			get {
				if (id_getDTSSamplingFrequency == IntPtr.Zero)
					id_getDTSSamplingFrequency = JNIEnv.GetMethodID (class_ref, "getDTSSamplingFrequency", "()J");
				try {

					// Virtual for the exact type; nonvirtual against ThresholdClass for a
					// subclass, avoiding a loop through a managed override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getDTSSamplingFrequency);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDTSSamplingFrequency", "()J"));
				} finally {
				}
			}
			// Long setter bound with "(J)V".
			[Register ("setDTSSamplingFrequency", "(J)V", "GetSetDTSSamplingFrequency_JHandler")]
			set {
				if (id_setDTSSamplingFrequency_J == IntPtr.Zero)
					id_setDTSSamplingFrequency_J = JNIEnv.GetMethodID (class_ref, "setDTSSamplingFrequency", "(J)V");
				try {
					// For example, assigning 48000 puts that value into the one JValue as a Java
					// long before the call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same exact-type check as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDTSSamplingFrequency_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDTSSamplingFrequency", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getFrameDuration.
		/// </summary>
		static Delegate cb_getFrameDuration;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the int-returning delegate.
		/// </summary>
		static Delegate GetGetFrameDurationHandler ()
		{
			if (cb_getFrameDuration == null)
				cb_getFrameDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameDuration);
			return cb_getFrameDuration;
		}

		/// <summary>
		/// Looks up the wrapper without taking ownership and returns FrameDuration.
		/// </summary>
		static int n_GetFrameDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setFrameDuration.
		/// </summary>
		static Delegate cb_setFrameDuration_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setter delegate on its first request.
		/// </summary>
		static Delegate GetSetFrameDuration_IHandler ()
		{
			if (cb_setFrameDuration_I == null)
				cb_setFrameDuration_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFrameDuration_I);
			return cb_setFrameDuration_I;
		}

		/// <summary>
		/// Passes the int from Java into the managed FrameDuration setter.
		/// </summary>
		static void n_SetFrameDuration_I (IntPtr jnienv, IntPtr native__this, int frameDuration)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FrameDuration = frameDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the FrameDuration accessors, resolved on first use.
		/// </summary>
		static IntPtr id_getFrameDuration;
		static IntPtr id_setFrameDuration_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getFrameDuration' and count(parameter)=0]"
		public virtual unsafe int FrameDuration {
			// Int getter bound with "()I".
			[Register ("getFrameDuration", "()I", "GetGetFrameDurationHandler")]
			get {
				if (id_getFrameDuration == IntPtr.Zero)
					id_getFrameDuration = JNIEnv.GetMethodID (class_ref, "getFrameDuration", "()I");
				try {

					// Exact type calls virtually; a subclass calls the Java DTSSpecificBox version
					// nonvirtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getFrameDuration);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFrameDuration", "()I"));
				} finally {
				}
			}
			// Int setter bound with "(I)V".
			[Register ("setFrameDuration", "(I)V", "GetSetFrameDuration_IHandler")]
			set {
				if (id_setFrameDuration_I == IntPtr.Zero)
					id_setFrameDuration_I = JNIEnv.GetMethodID (class_ref, "setFrameDuration", "(I)V");
				try {
					// One JValue on the stack carries the int.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch rule as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFrameDuration_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFrameDuration", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getLBRDurationMod.
		/// </summary>
		static Delegate cb_getLBRDurationMod;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and returns the cached instance afterwards.
		/// </summary>
		static Delegate GetGetLBRDurationModHandler ()
		{
			if (cb_getLBRDurationMod == null)
				cb_getLBRDurationMod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLBRDurationMod);
			return cb_getLBRDurationMod;
		}

		/// <summary>
		/// Returns the managed LBRDurationMod to Java, so an override supplies the value.
		/// </summary>
		static int n_GetLBRDurationMod (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LBRDurationMod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setLBRDurationMod.
		/// </summary>
		static Delegate cb_setLBRDurationMod_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the int setter delegate lazily.
		/// </summary>
		static Delegate GetSetLBRDurationMod_IHandler ()
		{
			if (cb_setLBRDurationMod_I == null)
				cb_setLBRDurationMod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLBRDurationMod_I);
			return cb_setLBRDurationMod_I;
		}

		/// <summary>
		/// The parameter shares the property's name; the assignment reads the parameter and writes
		/// the property.
		/// </summary>
		static void n_SetLBRDurationMod_I (IntPtr jnienv, IntPtr native__this, int LBRDurationMod)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LBRDurationMod = LBRDurationMod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the LBRDurationMod accessors, zero until resolved.
		/// </summary>
		static IntPtr id_getLBRDurationMod;
		static IntPtr id_setLBRDurationMod_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getLBRDurationMod' and count(parameter)=0]"
		public virtual unsafe int LBRDurationMod {
			// Int getter bound with "()I".
			[Register ("getLBRDurationMod", "()I", "GetGetLBRDurationModHandler")]
			get {
				if (id_getLBRDurationMod == IntPtr.Zero)
					id_getLBRDurationMod = JNIEnv.GetMethodID (class_ref, "getLBRDurationMod", "()I");
				try {

					// Virtual for an exact DTSSpecificBox, nonvirtual through ThresholdClass for a
					// subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLBRDurationMod);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLBRDurationMod", "()I"));
				} finally {
				}
			}
			// Int setter bound with "(I)V".
			[Register ("setLBRDurationMod", "(I)V", "GetSetLBRDurationMod_IHandler")]
			set {
				if (id_setLBRDurationMod_I == IntPtr.Zero)
					id_setLBRDurationMod_I = JNIEnv.GetMethodID (class_ref, "setLBRDurationMod", "(I)V");
				try {
					// Single stack JValue holds the int argument.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Dispatch follows the getter's rule.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLBRDurationMod_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLBRDurationMod", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getMaxBitRate, a long-valued member like AvgBitRate.
		/// </summary>
		static Delegate cb_getMaxBitRate;
#pragma warning disable 0169
		/// <summary>
		/// Builds the long-returning delegate on first request.
		/// </summary>
		static Delegate GetGetMaxBitRateHandler ()
		{
			if (cb_getMaxBitRate == null)
				cb_getMaxBitRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMaxBitRate);
			return cb_getMaxBitRate;
		}

		/// <summary>
		/// Returns the managed MaxBitRate as a long to Java.
		/// </summary>
		static long n_GetMaxBitRate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxBitRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setMaxBitRate; _J marks the long parameter.
		/// </summary>
		static Delegate cb_setMaxBitRate_J;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the long setter delegate.
		/// </summary>
		static Delegate GetSetMaxBitRate_JHandler ()
		{
			if (cb_setMaxBitRate_J == null)
				cb_setMaxBitRate_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMaxBitRate_J);
			return cb_setMaxBitRate_J;
		}

		/// <summary>
		/// Forwards the 64-bit value from Java to the managed setter.
		/// </summary>
		static void n_SetMaxBitRate_J (IntPtr jnienv, IntPtr native__this, long maxBitRate)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxBitRate = maxBitRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the MaxBitRate accessors, resolved on first use.
		/// </summary>
		static IntPtr id_getMaxBitRate;
		static IntPtr id_setMaxBitRate_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getMaxBitRate' and count(parameter)=0]"
		public virtual unsafe long MaxBitRate {
			// "()J" getter, so the value comes back through CallLongMethod.
			[Register ("getMaxBitRate", "()J", "GetGetMaxBitRateHandler")]
			get {
				if (id_getMaxBitRate == IntPtr.Zero)
					id_getMaxBitRate = JNIEnv.GetMethodID (class_ref, "getMaxBitRate", "()J");
				try {

					// Virtual for the exact type, nonvirtual on ThresholdClass for a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getMaxBitRate);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxBitRate", "()J"));
				} finally {
				}
			}
			// Long setter bound with "(J)V".
			[Register ("setMaxBitRate", "(J)V", "GetSetMaxBitRate_JHandler")]
			set {
				if (id_setMaxBitRate_J == IntPtr.Zero)
					id_setMaxBitRate_J = JNIEnv.GetMethodID (class_ref, "setMaxBitRate", "(J)V");
				try {
					// The long value goes into one stack-allocated JValue.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch choice as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMaxBitRate_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxBitRate", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getMultiAssetFlag.
		/// </summary>
		static Delegate cb_getMultiAssetFlag;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and reuses it.
		/// </summary>
		static Delegate GetGetMultiAssetFlagHandler ()
		{
			if (cb_getMultiAssetFlag == null)
				cb_getMultiAssetFlag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMultiAssetFlag);
			return cb_getMultiAssetFlag;
		}

		/// <summary>
		/// Returns the managed MultiAssetFlag, typed int, to Java.
		/// </summary>
		static int n_GetMultiAssetFlag (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MultiAssetFlag;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setMultiAssetFlag.
		/// </summary>
		static Delegate cb_setMultiAssetFlag_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the int setter delegate.
		/// </summary>
		static Delegate GetSetMultiAssetFlag_IHandler ()
		{
			if (cb_setMultiAssetFlag_I == null)
				cb_setMultiAssetFlag_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMultiAssetFlag_I);
			return cb_setMultiAssetFlag_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed setter.
		/// </summary>
		static void n_SetMultiAssetFlag_I (IntPtr jnienv, IntPtr native__this, int multiAssetFlag)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MultiAssetFlag = multiAssetFlag;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the MultiAssetFlag accessors, zero until looked up.
		/// </summary>
		static IntPtr id_getMultiAssetFlag;
		static IntPtr id_setMultiAssetFlag_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getMultiAssetFlag' and count(parameter)=0]"
		public virtual unsafe int MultiAssetFlag {
			// Int getter bound with "()I"; the flag is carried as a full int, not a bool.
			[Register ("getMultiAssetFlag", "()I", "GetGetMultiAssetFlagHandler")]
			get {
				if (id_getMultiAssetFlag == IntPtr.Zero)
					id_getMultiAssetFlag = JNIEnv.GetMethodID (class_ref, "getMultiAssetFlag", "()I");
				try {

					// Exact type calls virtually; a subclass goes nonvirtually through
					// ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getMultiAssetFlag);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMultiAssetFlag", "()I"));
				} finally {
				}
			}
			// Int setter bound with "(I)V".
			[Register ("setMultiAssetFlag", "(I)V", "GetSetMultiAssetFlag_IHandler")]
			set {
				if (id_setMultiAssetFlag_I == IntPtr.Zero)
					id_setMultiAssetFlag_I = JNIEnv.GetMethodID (class_ref, "setMultiAssetFlag", "(I)V");
				try {
					// One JValue on the stack for the int.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Dispatch matches the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMultiAssetFlag_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMultiAssetFlag", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getPcmSampleDepth.
		/// </summary>
		static Delegate cb_getPcmSampleDepth;
#pragma warning disable 0169
		/// <summary>
		/// Builds the int-returning delegate once.
		/// </summary>
		static Delegate GetGetPcmSampleDepthHandler ()
		{
			if (cb_getPcmSampleDepth == null)
				cb_getPcmSampleDepth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPcmSampleDepth);
			return cb_getPcmSampleDepth;
		}

		/// <summary>
		/// Returns the managed PcmSampleDepth to the Java caller.
		/// </summary>
		static int n_GetPcmSampleDepth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PcmSampleDepth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setPcmSampleDepth.
		/// </summary>
		static Delegate cb_setPcmSampleDepth_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the setter delegate.
		/// </summary>
		static Delegate GetSetPcmSampleDepth_IHandler ()
		{
			if (cb_setPcmSampleDepth_I == null)
				cb_setPcmSampleDepth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPcmSampleDepth_I);
			return cb_setPcmSampleDepth_I;
		}

		/// <summary>
		/// Assigns the int from Java to the managed PcmSampleDepth.
		/// </summary>
		static void n_SetPcmSampleDepth_I (IntPtr jnienv, IntPtr native__this, int pcmSampleDepth)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PcmSampleDepth = pcmSampleDepth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the PcmSampleDepth accessors, each resolved on first use.
		/// </summary>
		static IntPtr id_getPcmSampleDepth;
		static IntPtr id_setPcmSampleDepth_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getPcmSampleDepth' and count(parameter)=0]"
		public virtual unsafe int PcmSampleDepth {
			// Int getter bound with "()I".
			[Register ("getPcmSampleDepth", "()I", "GetGetPcmSampleDepthHandler")]
			get {
				if (id_getPcmSampleDepth == IntPtr.Zero)
					id_getPcmSampleDepth = JNIEnv.GetMethodID (class_ref, "getPcmSampleDepth", "()I");
				try {

					// Virtual for the exact type, nonvirtual through ThresholdClass for a
					// subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getPcmSampleDepth);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPcmSampleDepth", "()I"));
				} finally {
				}
			}
			// Int setter bound with "(I)V".
			[Register ("setPcmSampleDepth", "(I)V", "GetSetPcmSampleDepth_IHandler")]
			set {
				if (id_setPcmSampleDepth_I == IntPtr.Zero)
					id_setPcmSampleDepth_I = JNIEnv.GetMethodID (class_ref, "setPcmSampleDepth", "(I)V");
				try {
					// Single stack JValue for the int argument.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch rule as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setPcmSampleDepth_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPcmSampleDepth", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getRepresentationType.
		/// </summary>
		static Delegate cb_getRepresentationType;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate lazily and reuses it.
		/// </summary>
		static Delegate GetGetRepresentationTypeHandler ()
		{
			if (cb_getRepresentationType == null)
				cb_getRepresentationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRepresentationType);
			return cb_getRepresentationType;
		}

		/// <summary>
		/// Returns the managed RepresentationType to Java.
		/// </summary>
		static int n_GetRepresentationType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RepresentationType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setRepresentationType.
		/// </summary>
		static Delegate cb_setRepresentationType_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the int setter delegate on first request.
		/// </summary>
		static Delegate GetSetRepresentationType_IHandler ()
		{
			if (cb_setRepresentationType_I == null)
				cb_setRepresentationType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRepresentationType_I);
			return cb_setRepresentationType_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed setter.
		/// </summary>
		static void n_SetRepresentationType_I (IntPtr jnienv, IntPtr native__this, int representationType)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RepresentationType = representationType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the RepresentationType accessors, zero until resolved.
		/// </summary>
		static IntPtr id_getRepresentationType;
		static IntPtr id_setRepresentationType_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getRepresentationType' and count(parameter)=0]"
		public virtual unsafe int RepresentationType {
			// Int getter bound with "()I".
			[Register ("getRepresentationType", "()I", "GetGetRepresentationTypeHandler")]
			get {
				if (id_getRepresentationType == IntPtr.Zero)
					id_getRepresentationType = JNIEnv.GetMethodID (class_ref, "getRepresentationType", "()I");
				try {

					// Exact type calls virtually; a subclass calls the Java DTSSpecificBox version
					// nonvirtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getRepresentationType);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRepresentationType", "()I"));
				} finally {
				}
			}
			// Int setter bound with "(I)V".
			[Register ("setRepresentationType", "(I)V", "GetSetRepresentationType_IHandler")]
			set {
				if (id_setRepresentationType_I == IntPtr.Zero)
					id_setRepresentationType_I = JNIEnv.GetMethodID (class_ref, "setRepresentationType", "(I)V");
				try {
					// The int argument travels in one stack JValue.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Dispatch follows the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRepresentationType_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRepresentationType", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getReserved.
		/// </summary>
		static Delegate cb_getReserved;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once, then returns the cached one.
		/// </summary>
		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved == null)
				cb_getReserved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReserved);
			return cb_getReserved;
		}

		/// <summary>
		/// Returns the managed Reserved value to Java.
		/// </summary>
		static int n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserved;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setReserved.
		/// </summary>
		static Delegate cb_setReserved_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the int setter delegate.
		/// </summary>
		static Delegate GetSetReserved_IHandler ()
		{
			if (cb_setReserved_I == null)
				cb_setReserved_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReserved_I);
			return cb_setReserved_I;
		}

		/// <summary>
		/// Passes the int from Java into the managed Reserved setter.
		/// </summary>
		static void n_SetReserved_I (IntPtr jnienv, IntPtr native__this, int reserved)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reserved = reserved;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the Reserved accessors, resolved on first use.
		/// </summary>
		static IntPtr id_getReserved;
		static IntPtr id_setReserved_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getReserved' and count(parameter)=0]"
		public virtual unsafe int Reserved {
			// Int getter bound with "()I".
			[Register ("getReserved", "()I", "GetGetReservedHandler")]
			get {
				if (id_getReserved == IntPtr.Zero)
					id_getReserved = JNIEnv.GetMethodID (class_ref, "getReserved", "()I");
				try {

					// Virtual for the exact type, nonvirtual on ThresholdClass for a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getReserved);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved", "()I"));
				} finally {
				}
			}
			// Int setter bound with "(I)V".
			[Register ("setReserved", "(I)V", "GetSetReserved_IHandler")]
			set {
				if (id_setReserved_I == IntPtr.Zero)
					id_setReserved_I = JNIEnv.GetMethodID (class_ref, "setReserved", "(I)V");
				try {
					// One stack JValue holds the int.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch choice as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setReserved_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getReservedBoxPresent.
		/// </summary>
		static Delegate cb_getReservedBoxPresent;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and reuses it.
		/// </summary>
		static Delegate GetGetReservedBoxPresentHandler ()
		{
			if (cb_getReservedBoxPresent == null)
				cb_getReservedBoxPresent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReservedBoxPresent);
			return cb_getReservedBoxPresent;
		}

		/// <summary>
		/// Returns the managed ReservedBoxPresent, an int, to Java.
		/// </summary>
		static int n_GetReservedBoxPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReservedBoxPresent;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setReservedBoxPresent.
		/// </summary>
		static Delegate cb_setReservedBoxPresent_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the setter delegate.
		/// </summary>
		static Delegate GetSetReservedBoxPresent_IHandler ()
		{
			if (cb_setReservedBoxPresent_I == null)
				cb_setReservedBoxPresent_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReservedBoxPresent_I);
			return cb_setReservedBoxPresent_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed setter.
		/// </summary>
		static void n_SetReservedBoxPresent_I (IntPtr jnienv, IntPtr native__this, int reservedBoxPresent)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReservedBoxPresent = reservedBoxPresent;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the ReservedBoxPresent accessors, zero until looked up.
		/// </summary>
		static IntPtr id_getReservedBoxPresent;
		static IntPtr id_setReservedBoxPresent_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getReservedBoxPresent' and count(parameter)=0]"
		public virtual unsafe int ReservedBoxPresent {
			// Int getter bound with "()I".
			[Register ("getReservedBoxPresent", "()I", "GetGetReservedBoxPresentHandler")]
			get {
				if (id_getReservedBoxPresent == IntPtr.Zero)
					id_getReservedBoxPresent = JNIEnv.GetMethodID (class_ref, "getReservedBoxPresent", "()I");
				try {

					// Exact type calls virtually; a subclass goes through ThresholdClass
					// nonvirtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getReservedBoxPresent);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReservedBoxPresent", "()I"));
				} finally {
				}
			}
			// Int setter bound with "(I)V".
			[Register ("setReservedBoxPresent", "(I)V", "GetSetReservedBoxPresent_IHandler")]
			set {
				if (id_setReservedBoxPresent_I == IntPtr.Zero)
					id_setReservedBoxPresent_I = JNIEnv.GetMethodID (class_ref, "setReservedBoxPresent", "(I)V");
				try {
					// Single stack JValue for the int.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Dispatch matches the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setReservedBoxPresent_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReservedBoxPresent", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getStereoDownmix.
		/// </summary>
		static Delegate cb_getStereoDownmix;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and reuses it.
		/// </summary>
		static Delegate GetGetStereoDownmixHandler ()
		{
			if (cb_getStereoDownmix == null)
				cb_getStereoDownmix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStereoDownmix);
			return cb_getStereoDownmix;
		}

		/// <summary>
		/// Returns the managed StereoDownmix to Java.
		/// </summary>
		static int n_GetStereoDownmix (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StereoDownmix;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setStereoDownmix.
		/// </summary>
		static Delegate cb_setStereoDownmix_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the int setter delegate.
		/// </summary>
		static Delegate GetSetStereoDownmix_IHandler ()
		{
			if (cb_setStereoDownmix_I == null)
				cb_setStereoDownmix_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStereoDownmix_I);
			return cb_setStereoDownmix_I;
		}

		/// <summary>
		/// Assigns the int from Java to the managed StereoDownmix.
		/// </summary>
		static void n_SetStereoDownmix_I (IntPtr jnienv, IntPtr native__this, int stereoDownmix)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StereoDownmix = stereoDownmix;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the StereoDownmix accessors, resolved on first use.
		/// </summary>
		static IntPtr id_getStereoDownmix;
		static IntPtr id_setStereoDownmix_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getStereoDownmix' and count(parameter)=0]"
		public virtual unsafe int StereoDownmix {
			// Int getter bound with "()I".
			[Register ("getStereoDownmix", "()I", "GetGetStereoDownmixHandler")]
			get {
				if (id_getStereoDownmix == IntPtr.Zero)
					id_getStereoDownmix = JNIEnv.GetMethodID (class_ref, "getStereoDownmix", "()I");
				try {

					// Virtual for the exact type, nonvirtual through ThresholdClass for a
					// subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStereoDownmix);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStereoDownmix", "()I"));
				} finally {
				}
			}
			// Int setter bound with "(I)V".
			[Register ("setStereoDownmix", "(I)V", "GetSetStereoDownmix_IHandler")]
			set {
				if (id_setStereoDownmix_I == IntPtr.Zero)
					id_setStereoDownmix_I = JNIEnv.GetMethodID (class_ref, "setStereoDownmix", "(I)V");
				try {
					// One stack JValue carries the int.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch rule as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStereoDownmix_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStereoDownmix", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getStreamConstruction, the last property pair in this
		/// class.
		/// </summary>
		static Delegate cb_getStreamConstruction;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the cached instance after that.
		/// </summary>
		static Delegate GetGetStreamConstructionHandler ()
		{
			if (cb_getStreamConstruction == null)
				cb_getStreamConstruction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStreamConstruction);
			return cb_getStreamConstruction;
		}

		/// <summary>
		/// Returns the managed StreamConstruction to Java.
		/// </summary>
		static int n_GetStreamConstruction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StreamConstruction;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for Java calls of setStreamConstruction.
		/// </summary>
		static Delegate cb_setStreamConstruction_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the int setter delegate.
		/// </summary>
		static Delegate GetSetStreamConstruction_IHandler ()
		{
			if (cb_setStreamConstruction_I == null)
				cb_setStreamConstruction_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStreamConstruction_I);
			return cb_setStreamConstruction_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed setter.
		/// </summary>
		static void n_SetStreamConstruction_I (IntPtr jnienv, IntPtr native__this, int streamConstruction)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StreamConstruction = streamConstruction;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the StreamConstruction accessors, zero until resolved.
		/// </summary>
		static IntPtr id_getStreamConstruction;
		static IntPtr id_setStreamConstruction_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getStreamConstruction' and count(parameter)=0]"
		public virtual unsafe int StreamConstruction {
			// Int getter bound with "()I".
			[Register ("getStreamConstruction", "()I", "GetGetStreamConstructionHandler")]
			get {
				if (id_getStreamConstruction == IntPtr.Zero)
					id_getStreamConstruction = JNIEnv.GetMethodID (class_ref, "getStreamConstruction", "()I");
				try {

					// Exact type calls virtually; a subclass calls the Java DTSSpecificBox version
					// nonvirtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStreamConstruction);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStreamConstruction", "()I"));
				} finally {
				}
			}
			// Int setter bound with "(I)V".
			[Register ("setStreamConstruction", "(I)V", "GetSetStreamConstruction_IHandler")]
			set {
				if (id_setStreamConstruction_I == IntPtr.Zero)
					id_setStreamConstruction_I = JNIEnv.GetMethodID (class_ref, "setStreamConstruction", "(I)V");
				try {
					// The int travels in one stack-allocated JValue.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Dispatch follows the getter's rule.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStreamConstruction_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStreamConstruction", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of _parseDetails. Unlike the property callbacks, its extra
		/// argument is an object reference, carried as an IntPtr.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on _parseDetails; the delegate is built on first request
		/// and reused.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Converts both the box handle and the ByteBuffer handle into managed wrappers without
		/// taking ownership of either reference. It then calls _parseDetails, so a managed override
		/// receives the buffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of the Java _parseDetails taking a ByteBuffer, resolved on first call.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			// The lookup uses the full "(Ljava/nio/ByteBuffer;)V" signature, so it selects the
			// overload taking a ByteBuffer and returning nothing.
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			try {
				// The buffer crosses JNI as its Java object reference inside the single JValue; no
				// byte contents are copied here.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (content);
				// Exact type calls virtually; a managed subclass overriding _parseDetails reaches
				// the Java DTSSpecificBox implementation through ThresholdClass without
				// re-entering its own override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of getContent, which takes a ByteBuffer and returns
		/// nothing.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Returned by name from the Register attribute on GetContent; created once.
		/// </summary>
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the box and the buffer handles without taking ownership, then runs the managed
		/// GetContent, so an override receives the same Java buffer.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of the Java getContent taking a ByteBuffer, resolved on first use.
		/// </summary>
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			// Looked up with "(Ljava/nio/ByteBuffer;)V", so it selects the overload taking a
			// ByteBuffer.
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			try {
				// The byteBuffer reference is the only argument, held in one stack JValue.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (byteBuffer);
				// Same exact-type check as every other member: virtual call for DTSSpecificBox
				// itself, nonvirtual call against ThresholdClass for a subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
			} finally {
			}
		}

	}
}
