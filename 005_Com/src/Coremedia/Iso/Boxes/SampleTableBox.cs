/*
 * Lets managed code reach the child boxes of a Java com/coremedia/iso/boxes/SampleTableBox object
 * through JNI, and lets Java calls on that object reach managed overrides. Each property getter
 * looks up its Java method ID once, caches it in a static field, then calls that Java method on
 * Handle and wraps the returned reference. Each static Get...Handler builds and caches a delegate
 * to a matching n_ method, which the Register attribute on the accessor names, so a Java call on
 * the object lands in the managed property. Of the eight properties only ChunkOffsetBox has a
 * setter.
 */
using Android.Runtime;
using System;

using Com.Googlecode.Mp4parser;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {
	/// <summary>
	/// Binds this managed type to the Java class path; DoNotGenerateAcw=true means no Android
	/// callable wrapper is produced for this class, since the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SampleTableBox", DoNotGenerateAcw=true)]
	public class SampleTableBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// JNI class reference, zero until class_ref is first read; shared by every instance and
		/// every method lookup below.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass only does the lookup while java_class_handle is zero and writes the
				// result back through ref, so later reads reuse the cached reference.
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/SampleTableBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class targeted by the non-virtual calls that accessors make when the runtime type
		/// is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each accessor: equal means a plain virtual JNI call,
		/// different means a subclass and a non-virtual call on ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SampleTableBox); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether to take
		/// ownership of that reference or leave it with the caller.
		/// </summary>
		protected SampleTableBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the Java no-argument constructor, filled on the first construction
		/// of an exact SampleTableBox.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']/constructor[@name='SampleTableBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SampleTableBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached to this wrapper, so creating
			// another Java object here would leave two objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from GetType() so the Java object is
			// of the subclass's own Java type and its overrides are reachable from Java.
			if (GetType () != typeof (SampleTableBox)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Finishes the construction started above with the same "()V" signature; the
				// handle must already be set from StartCreateInstance.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The method ID is only looked up once; both this branch and the subclass branch
			// return before touching it twice.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the new local reference to the wrapper, which then owns it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached delegate returned by GetGetChunkOffsetBoxHandler; null until the handler is first
		/// asked for.
		/// </summary>
		static Delegate cb_getChunkOffsetBox;
		/// <summary>
		/// Cached Java method ID for getChunkOffsetBox, zero until the getter first runs.
		/// </summary>
		static IntPtr id_getChunkOffsetBox;
		/// <summary>
		/// Named in the getter's Register attribute; the runtime calls it to get the delegate it
		/// links to the Java method, and caching keeps one delegate for all calls.
		/// </summary>
		static Delegate GetGetChunkOffsetBoxHandler ()
		{
			if (cb_getChunkOffsetBox == null)
				cb_getChunkOffsetBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChunkOffsetBox);
			return cb_getChunkOffsetBox;
		}

		/// <summary>
		/// Entry point for Java calls: finds the managed wrapper for native__this without taking
		/// ownership, reads the property so any managed override runs, and returns a new local JNI
		/// handle for Java.
		/// </summary>
		static IntPtr n_GetChunkOffsetBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ChunkOffsetBox);
		}

		/// <summary>
		/// Cached delegate for the setter callback, filled on first request.
		/// </summary>
		static Delegate cb_setChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_;
		/// <summary>
		/// Cached Java method ID for setChunkOffsetBox, zero until the setter first runs.
		/// </summary>
		static IntPtr id_setChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_;
		/// <summary>
		/// Named in the setter's Register attribute; builds the setter delegate once and reuses it.
		/// </summary>
		static Delegate GetSetChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_Handler ()
		{
			if (cb_setChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_ == null)
				cb_setChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_);
			return cb_setChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_;
		}

		/// <summary>
		/// Both incoming references are borrowed from the Java caller, hence DoNotTransfer;
		/// assigning the property lets a managed override see the new box.
		/// </summary>
		static void n_SetChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_b)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.ChunkOffsetBox b = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ChunkOffsetBox> (native_b, JniHandleOwnership.DoNotTransfer);
			__this.ChunkOffsetBox = b;
		}

		/// <summary>
		/// Reads and writes the chunk offset child box by calling the Java getter and setter on
		/// this object.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.ChunkOffsetBox ChunkOffsetBox {
			[Register ("getChunkOffsetBox", "()Lcom/coremedia/iso/boxes/ChunkOffsetBox;", "GetGetChunkOffsetBoxHandler")]
			get {
				if (id_getChunkOffsetBox == IntPtr.Zero)
					id_getChunkOffsetBox = JNIEnv.GetMethodID (class_ref, "getChunkOffsetBox", "()Lcom/coremedia/iso/boxes/ChunkOffsetBox;");
				// Exact type uses a normal virtual call; a subclass calls the Java method
				// non-virtually on ThresholdClass, so a managed override calling base does not
				// dispatch back into itself through Java. The non-virtual method ID is looked up
				// on every call, not cached.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ChunkOffsetBox> (JNIEnv.CallObjectMethod (Handle, id_getChunkOffsetBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ChunkOffsetBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChunkOffsetBox", "()Lcom/coremedia/iso/boxes/ChunkOffsetBox;")), JniHandleOwnership.TransferLocalRef);
			}
			// Same lazy ID caching and dispatch choice as the getter, for the one-argument setter.
			[Register ("setChunkOffsetBox", "(Lcom/coremedia/iso/boxes/ChunkOffsetBox;)V", "GetSetChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_Handler")]
			set {
				if (id_setChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_ == IntPtr.Zero)
					id_setChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_ = JNIEnv.GetMethodID (class_ref, "setChunkOffsetBox", "(Lcom/coremedia/iso/boxes/ChunkOffsetBox;)V");
				// One stack slot holds the single argument; it lives only for this call, which
				// matches JNI reading the arguments during the call.
				JValue* __args = stackalloc JValue [1];
				// JValue wraps the value's Java handle.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setChunkOffsetBox_Lcom_coremedia_iso_boxes_ChunkOffsetBox_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChunkOffsetBox", "(Lcom/coremedia/iso/boxes/ChunkOffsetBox;)V"), __args);
			}
		}

		/// <summary>
		/// Delegate and method ID for the composition-time getter, cached on first use as with the
		/// chunk offset box.
		/// </summary>
		static Delegate cb_getCompositionTimeToSample;
		static IntPtr id_getCompositionTimeToSample;
		/// <summary>
		/// Builds the delegate to n_GetCompositionTimeToSample once.
		/// </summary>
		static Delegate GetGetCompositionTimeToSampleHandler ()
		{
			if (cb_getCompositionTimeToSample == null)
				cb_getCompositionTimeToSample = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompositionTimeToSample);
			return cb_getCompositionTimeToSample;
		}

		/// <summary>
		/// Java-to-managed bridge for the composition-time getter; returns a fresh local handle.
		/// </summary>
		static IntPtr n_GetCompositionTimeToSample (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CompositionTimeToSample);
		}

		/// <summary>
		/// Read-only; the Java result is wrapped with TransferLocalRef, so the wrapper owns the
		/// returned local reference.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample CompositionTimeToSample {
			[Register ("getCompositionTimeToSample", "()Lcom/coremedia/iso/boxes/CompositionTimeToSample;", "GetGetCompositionTimeToSampleHandler")]
			get {
				if (id_getCompositionTimeToSample == IntPtr.Zero)
					id_getCompositionTimeToSample = JNIEnv.GetMethodID (class_ref, "getCompositionTimeToSample", "()Lcom/coremedia/iso/boxes/CompositionTimeToSample;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample> (JNIEnv.CallObjectMethod (Handle, id_getCompositionTimeToSample), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompositionTimeToSample", "()Lcom/coremedia/iso/boxes/CompositionTimeToSample;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate and method ID for the sample dependency type getter.
		/// </summary>
		static Delegate cb_getSampleDependencyTypeBox;
		static IntPtr id_getSampleDependencyTypeBox;
		/// <summary>
		/// Builds and caches the delegate for n_GetSampleDependencyTypeBox.
		/// </summary>
		static Delegate GetGetSampleDependencyTypeBoxHandler ()
		{
			if (cb_getSampleDependencyTypeBox == null)
				cb_getSampleDependencyTypeBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDependencyTypeBox);
			return cb_getSampleDependencyTypeBox;
		}

		/// <summary>
		/// Bridges a Java call to the managed getter below, which a subclass may override.
		/// </summary>
		static IntPtr n_GetSampleDependencyTypeBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDependencyTypeBox);
		}

		/// <summary>
		/// Read-only; same virtual versus non-virtual choice as ChunkOffsetBox.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox SampleDependencyTypeBox {
			[Register ("getSampleDependencyTypeBox", "()Lcom/coremedia/iso/boxes/SampleDependencyTypeBox;", "GetGetSampleDependencyTypeBoxHandler")]
			get {
				if (id_getSampleDependencyTypeBox == IntPtr.Zero)
					id_getSampleDependencyTypeBox = JNIEnv.GetMethodID (class_ref, "getSampleDependencyTypeBox", "()Lcom/coremedia/iso/boxes/SampleDependencyTypeBox;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleDependencyTypeBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDependencyTypeBox", "()Lcom/coremedia/iso/boxes/SampleDependencyTypeBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate and method ID for the sample description getter.
		/// </summary>
		static Delegate cb_getSampleDescriptionBox;
		static IntPtr id_getSampleDescriptionBox;
		/// <summary>
		/// Builds and caches the delegate for n_GetSampleDescriptionBox.
		/// </summary>
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// Bridges a Java call to the managed SampleDescriptionBox getter.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}

		/// <summary>
		/// Read-only; the method ID is cached while the subclass path looks it up on each call.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate and method ID for the sample size getter.
		/// </summary>
		static Delegate cb_getSampleSizeBox;
		static IntPtr id_getSampleSizeBox;
		/// <summary>
		/// Builds and caches the delegate for n_GetSampleSizeBox.
		/// </summary>
		static Delegate GetGetSampleSizeBoxHandler ()
		{
			if (cb_getSampleSizeBox == null)
				cb_getSampleSizeBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleSizeBox);
			return cb_getSampleSizeBox;
		}

		/// <summary>
		/// Bridges a Java call to the managed SampleSizeBox getter.
		/// </summary>
		static IntPtr n_GetSampleSizeBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleSizeBox);
		}

		/// <summary>
		/// Read-only wrapper around the Java getSampleSizeBox call.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleSizeBox SampleSizeBox {
			[Register ("getSampleSizeBox", "()Lcom/coremedia/iso/boxes/SampleSizeBox;", "GetGetSampleSizeBoxHandler")]
			get {
				if (id_getSampleSizeBox == IntPtr.Zero)
					id_getSampleSizeBox = JNIEnv.GetMethodID (class_ref, "getSampleSizeBox", "()Lcom/coremedia/iso/boxes/SampleSizeBox;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleSizeBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleSizeBox", "()Lcom/coremedia/iso/boxes/SampleSizeBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate and method ID for the sample-to-chunk getter.
		/// </summary>
		static Delegate cb_getSampleToChunkBox;
		static IntPtr id_getSampleToChunkBox;
		/// <summary>
		/// Builds and caches the delegate for n_GetSampleToChunkBox.
		/// </summary>
		static Delegate GetGetSampleToChunkBoxHandler ()
		{
			if (cb_getSampleToChunkBox == null)
				cb_getSampleToChunkBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleToChunkBox);
			return cb_getSampleToChunkBox;
		}

		/// <summary>
		/// Bridges a Java call to the managed SampleToChunkBox getter.
		/// </summary>
		static IntPtr n_GetSampleToChunkBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleToChunkBox);
		}

		/// <summary>
		/// Read-only wrapper around the Java getSampleToChunkBox call.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleToChunkBox SampleToChunkBox {
			[Register ("getSampleToChunkBox", "()Lcom/coremedia/iso/boxes/SampleToChunkBox;", "GetGetSampleToChunkBoxHandler")]
			get {
				if (id_getSampleToChunkBox == IntPtr.Zero)
					id_getSampleToChunkBox = JNIEnv.GetMethodID (class_ref, "getSampleToChunkBox", "()Lcom/coremedia/iso/boxes/SampleToChunkBox;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleToChunkBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleToChunkBox", "()Lcom/coremedia/iso/boxes/SampleToChunkBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate and method ID for the sync sample getter.
		/// </summary>
		static Delegate cb_getSyncSampleBox;
		static IntPtr id_getSyncSampleBox;
		/// <summary>
		/// Builds and caches the delegate for n_GetSyncSampleBox.
		/// </summary>
		static Delegate GetGetSyncSampleBoxHandler ()
		{
			if (cb_getSyncSampleBox == null)
				cb_getSyncSampleBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSyncSampleBox);
			return cb_getSyncSampleBox;
		}

		/// <summary>
		/// Bridges a Java call to the managed SyncSampleBox getter.
		/// </summary>
		static IntPtr n_GetSyncSampleBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SyncSampleBox);
		}

		/// <summary>
		/// Read-only wrapper around the Java getSyncSampleBox call.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SyncSampleBox SyncSampleBox {
			[Register ("getSyncSampleBox", "()Lcom/coremedia/iso/boxes/SyncSampleBox;", "GetGetSyncSampleBoxHandler")]
			get {
				if (id_getSyncSampleBox == IntPtr.Zero)
					id_getSyncSampleBox = JNIEnv.GetMethodID (class_ref, "getSyncSampleBox", "()Lcom/coremedia/iso/boxes/SyncSampleBox;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SyncSampleBox> (JNIEnv.CallObjectMethod (Handle, id_getSyncSampleBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SyncSampleBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSyncSampleBox", "()Lcom/coremedia/iso/boxes/SyncSampleBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate and method ID for the time-to-sample getter.
		/// </summary>
		static Delegate cb_getTimeToSampleBox;
		static IntPtr id_getTimeToSampleBox;
		/// <summary>
		/// Builds and caches the delegate for n_GetTimeToSampleBox.
		/// </summary>
		static Delegate GetGetTimeToSampleBoxHandler ()
		{
			if (cb_getTimeToSampleBox == null)
				cb_getTimeToSampleBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTimeToSampleBox);
			return cb_getTimeToSampleBox;
		}

		/// <summary>
		/// Bridges a Java call to the managed TimeToSampleBox getter.
		/// </summary>
		static IntPtr n_GetTimeToSampleBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TimeToSampleBox);
		}

		/// <summary>
		/// Read-only wrapper around the Java getTimeToSampleBox call, with the same dispatch rule
		/// as the other getters.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.TimeToSampleBox TimeToSampleBox {
			[Register ("getTimeToSampleBox", "()Lcom/coremedia/iso/boxes/TimeToSampleBox;", "GetGetTimeToSampleBoxHandler")]
			get {
				if (id_getTimeToSampleBox == IntPtr.Zero)
					id_getTimeToSampleBox = JNIEnv.GetMethodID (class_ref, "getTimeToSampleBox", "()Lcom/coremedia/iso/boxes/TimeToSampleBox;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox> (JNIEnv.CallObjectMethod (Handle, id_getTimeToSampleBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeToSampleBox", "()Lcom/coremedia/iso/boxes/TimeToSampleBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
