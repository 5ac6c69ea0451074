/*
 * Exposes a Java box class to managed code through JNI. Each managed member looks up a Java method
 * ID, caches it, and then calls the Java method on the object's Handle. In the other direction,
 * each Register attribute names a handler factory that builds a delegate once and caches it. That
 * delegate wraps a static n_ method, so Java calls to getBaseMediaDecodeTime,
 * setBaseMediaDecodeTime, getContentSize, _parseDetails and getContent reach the managed members,
 * including a managed subclass's overrides. The class reference, constructor ID and method IDs are
 * static and filled on first use, so all instances share them.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Fragment {
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackFragmentBaseMediaDecodeTimeBox", DoNotGenerateAcw=true)]
	public partial class TrackFragmentBaseMediaDecodeTimeBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Cached JNI class reference, filled by FindClass the first time class_ref is read. The
		/// new modifier hides the base class's own cache, so this class keeps its own reference
		/// apart from AbstractFullBox's.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/TrackFragmentBaseMediaDecodeTimeBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this layer stands
		/// for. The accessors below compare them with the runtime type to choose between a virtual
		/// and a nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (TrackFragmentBaseMediaDecodeTimeBox); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given JNI reference.
		/// </summary>
		protected TrackFragmentBaseMediaDecodeTimeBox (IntPtr javaReference, JniHandleOwnership transfer) 
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up once and only on the plain
		/// (non-subclass) construction path.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public TrackFragmentBaseMediaDecodeTimeBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this wrapper, so no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of that subclass's
				// Java counterpart. It is therefore created from GetType() with the "()V"
				// signature rather than from this class's cached constructor ID.
				if (GetType () != typeof (TrackFragmentBaseMediaDecodeTimeBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getBaseMediaDecodeTime;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime binds to Java's getBaseMediaDecodeTime. It is created
		/// on the first request and the same instance is reused afterwards.
		/// </summary>
		static Delegate GetGetBaseMediaDecodeTimeHandler ()
		{
			if (cb_getBaseMediaDecodeTime == null)
				cb_getBaseMediaDecodeTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBaseMediaDecodeTime);
			return cb_getBaseMediaDecodeTime;
		}

		/// <summary>
		/// Entry point for calls coming from Java. It wraps the raw object reference without taking
		/// ownership and reads the managed property, so a subclass override supplies the value.
		/// </summary>
		static long n_GetBaseMediaDecodeTime (IntPtr jnienv, IntPtr native__this)
		{
			Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BaseMediaDecodeTime;
		}
#pragma warning restore 0169

		static Delegate cb_setBaseMediaDecodeTime_J;
#pragma warning disable 0169
		static Delegate GetSetBaseMediaDecodeTime_JHandler ()
		{
			if (cb_setBaseMediaDecodeTime_J == null)
				cb_setBaseMediaDecodeTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetBaseMediaDecodeTime_J);
			return cb_setBaseMediaDecodeTime_J;
		}

		/// <summary>
		/// Setter entry point from Java; the Java long arrives as baseMediaDecodeTime and is
		/// assigned to the managed property, so a subclass override receives it.
		/// </summary>
		static void n_SetBaseMediaDecodeTime_J (IntPtr jnienv, IntPtr native__this, long baseMediaDecodeTime)
		{
			Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BaseMediaDecodeTime = baseMediaDecodeTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cached IDs for the getter and the setter; each is resolved only when that
		/// accessor is first used.
		/// </summary>
		static IntPtr id_getBaseMediaDecodeTime;
		static IntPtr id_setBaseMediaDecodeTime_J;
		public virtual unsafe long BaseMediaDecodeTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/method[@name='getBaseMediaDecodeTime' and count(parameter)=0]"
			[Register ("getBaseMediaDecodeTime", "()J", "GetGetBaseMediaDecodeTimeHandler")]
			get {
				if (id_getBaseMediaDecodeTime == IntPtr.Zero)
					id_getBaseMediaDecodeTime = JNIEnv.GetMethodID (class_ref, "getBaseMediaDecodeTime", "()J");
				try {

					// If the runtime type is exactly this class, a normal virtual call is made.
					// For a managed subclass, the call is nonvirtual against ThresholdClass so the
					// Java implementation runs instead of dispatching back into the managed
					// override, which would keep calling itself. The method ID for that branch is
					// looked up on every call rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getBaseMediaDecodeTime);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBaseMediaDecodeTime", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/method[@name='setBaseMediaDecodeTime' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setBaseMediaDecodeTime", "(J)V", "GetSetBaseMediaDecodeTime_JHandler")]
			set {
				if (id_setBaseMediaDecodeTime_J == IntPtr.Zero)
					id_setBaseMediaDecodeTime_J = JNIEnv.GetMethodID (class_ref, "setBaseMediaDecodeTime", "(J)V");
				try {
					// JNI takes arguments as a JValue array; one stack slot holds the 64-bit value
					// matching the (J)V signature.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBaseMediaDecodeTime_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaseMediaDecodeTime", "(J)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// Forwards to Java getContentSize with the same virtual or nonvirtual choice as
		/// BaseMediaDecodeTime. The Register attribute lets a Java call to getContentSize reach a
		/// managed override.
		/// </summary>
		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java's _parseDetails is routed here, and then into the managed _parseDetails, which a
		/// subclass may override.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ByteBuffer reference passed in by Java is wrapped without taking ownership.
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			// The method ID is resolved against class_ref with the ByteBuffer signature and cached
			// after the first call.
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The buffer is passed by its JNI reference in the single argument slot.
				__args [0] = new JValue (content);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_parseDetails", "(Ljava/nio/ByteBuffer;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java's getContent is routed here and reaches the managed GetContent with the buffer the
		/// Java caller supplied.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBaseMediaDecodeTimeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBaseMediaDecodeTimeBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			// Calls Java getContent with the given buffer, using the same cached-ID and dispatch
			// rule as _parseDetails.
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (byteBuffer);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
			} finally {
			}
		}

	}
}
