/*
 * Lets .NET code use and subclass a Java track class through JNI, in both directions. Outgoing
 * calls look up each Java method ID once, cache it in a static field, and then call the Java
 * object's method. Incoming calls arrive from Java at the static n_ callbacks, which find the
 * managed wrapper for the Java object and forward to the matching virtual or abstract member.
 * Results are converted into local JNI references before they go back to Java. Each Get...Handler
 * method creates its callback delegate once and hands the same delegate out on every later call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Com.Coremedia.Iso.Boxes.Sampleentry;
using Java.Lang;
using Java.Nio;
using Java.Util;
using Com.Googlecode.Mp4parser;
using Com.Googlecode.Mp4parser.Authoring;

namespace Com.Googlecode.Mp4parser.Authoring {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/AbstractTrack", DoNotGenerateAcw=true)]
	public abstract partial class AbstractTrack : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.ITrack {
		/// <summary>
		/// Holds the JNI class reference for the Java class. It starts at IntPtr.Zero and is passed
		/// by ref to FindClass, which fills it on first access and reuses it afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// Every method-ID lookup and every nonvirtual call in this class resolves the Java
				// class through this property, so the class name string here must match the
				// Register attribute on the type.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/AbstractTrack", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java class that the nonvirtual branches dispatch against, and that they look
		/// up fresh method IDs on, when the instance is not exactly of type ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper compares GetType() with this value. Because AbstractTrack is abstract, a
		/// live instance's GetType() is always a subclass. Unless a subclass overrides
		/// ThresholdType, that comparison is false and the nonvirtual branch runs.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractTrack); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected AbstractTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Caches the method ID of the Java no-argument constructor "()V", filled lazily the first
		/// time that constructor path runs.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/constructor[@name='AbstractTrack' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AbstractTrack ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle at this point means a Java peer is already attached to this
			// instance, so creating a second Java object would leave one of them unpaired;
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the subclass's own
				// registered Java type rather than from this class, so Java calls on it can be
				// routed back to the subclass's overrides.
				if (GetType () != typeof (AbstractTrack)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split in two: StartCreateInstance allocates the object and
					// SetHandle binds it to this wrapper, then this call runs the "()V"
					// constructor. The handle is therefore registered before the Java constructor
					// body executes.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Looks up the "<init>" method ID only once, so later constructions of this exact
				// type reuse it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the local reference returned by StartCreateInstance to
				// SetHandle, which takes ownership of it for this wrapper.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Keeps the JNI callback delegate for isEnabled in a static field, so it stays reachable
		/// for as long as native code may call through it.
		/// </summary>
		static Delegate cb_isEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on IsEnabled; this is how the
		/// runtime finds the delegate to bind when a managed subclass overrides the Java method.
		/// </summary>
		static Delegate GetIsEnabledHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_IsEnabled so that exceptions do not escape
			// across the JNI boundary unhandled; the wrapped delegate is built only on the first
			// request.
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java this pointer, not with managed
		/// objects; it must stay static and match the "()Z" signature.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this reference belongs to the current JNI call
			// frame, so the managed wrapper must not take ownership of it or release it.
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so a managed override answers the Java caller;
			// the base getter would in turn make a nonvirtual call to the Java implementation.
			return __this.IsEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for isEnabled, used only on the virtual-dispatch branch.
		/// </summary>
		static IntPtr id_isEnabled;
		public virtual unsafe bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				// Resolves the method ID against class_ref on the first read only; the ID stays
				// valid for the life of the class reference.
				if (id_isEnabled == IntPtr.Zero)
					id_isEnabled = JNIEnv.GetMethodID (class_ref, "isEnabled", "()Z");
				try {
					// Take, for example, a subclass that overrides IsEnabled and calls
					// base.IsEnabled. A virtual JNI call would dispatch back to that override and
					// recurse without end. The nonvirtual call against ThresholdClass reaches the
					// Java implementation directly, looking up its method ID afresh on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEnabled", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Static delegate holder for the isInMovie callback, kept alive for native callers.
		/// </summary>
		static Delegate cb_isInMovie;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the isInMovie callback delegate; registered through the Register attribute
		/// on IsInMovie.
		/// </summary>
		static Delegate GetIsInMovieHandler ()
		{
			if (cb_isInMovie == null)
				cb_isInMovie = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInMovie);
			return cb_isInMovie;
		}

		/// <summary>
		/// Entry from Java for isInMovie; resolves the borrowed this reference to its wrapper and
		/// returns the managed property value.
		/// </summary>
		static bool n_IsInMovie (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInMovie;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached isInMovie method ID, shared by every instance of the class.
		/// </summary>
		static IntPtr id_isInMovie;
		public virtual unsafe bool IsInMovie {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='isInMovie' and count(parameter)=0]"
			[Register ("isInMovie", "()Z", "GetIsInMovieHandler")]
			get {
				// Looked up on first use only, the same way as for IsEnabled.
				if (id_isInMovie == IntPtr.Zero)
					id_isInMovie = JNIEnv.GetMethodID (class_ref, "isInMovie", "()Z");
				try {
					// Virtual call only when the runtime type equals ThresholdType; otherwise a
					// nonvirtual call goes to the Java method of ThresholdClass, which prevents an
					// overriding subclass from recursing through base.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isInMovie);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInMovie", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Static delegate holder for the isInPoster callback.
		/// </summary>
		static Delegate cb_isInPoster;
#pragma warning disable 0169
		static Delegate GetIsInPosterHandler ()
		{
			if (cb_isInPoster == null)
				cb_isInPoster = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInPoster);
			return cb_isInPoster;
		}

		/// <summary>
		/// Java-to-managed entry for isInPoster; forwards to the virtual IsInPoster property on the
		/// resolved wrapper.
		/// </summary>
		static bool n_IsInPoster (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInPoster;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for isInPoster, filled on the first read of IsInPoster.
		/// </summary>
		static IntPtr id_isInPoster;
		public virtual unsafe bool IsInPoster {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='isInPoster' and count(parameter)=0]"
			[Register ("isInPoster", "()Z", "GetIsInPosterHandler")]
			get {
				if (id_isInPoster == IntPtr.Zero)
					id_isInPoster = JNIEnv.GetMethodID (class_ref, "isInPoster", "()Z");
				try {
					// Same dispatch choice as the other getters: virtual for an exact
					// ThresholdType instance, nonvirtual through ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isInPoster);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInPoster", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Static delegate holder for the isInPreview callback.
		/// </summary>
		static Delegate cb_isInPreview;
#pragma warning disable 0169
		static Delegate GetIsInPreviewHandler ()
		{
			if (cb_isInPreview == null)
				cb_isInPreview = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInPreview);
			return cb_isInPreview;
		}

		/// <summary>
		/// Java-to-managed entry for isInPreview, returning the managed property value as a JNI
		/// boolean.
		/// </summary>
		static bool n_IsInPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInPreview;
		}
#pragma warning restore 0169

		static IntPtr id_isInPreview;
		/// <summary>
		/// IsInPreview pairs with SetInPreview; both go to the Java object, so a value set through
		/// one is read back through the other only if the Java side keeps it.
		/// </summary>
		public virtual unsafe bool IsInPreview {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='isInPreview' and count(parameter)=0]"
			[Register ("isInPreview", "()Z", "GetIsInPreviewHandler")]
			get {
				if (id_isInPreview == IntPtr.Zero)
					id_isInPreview = JNIEnv.GetMethodID (class_ref, "isInPreview", "()Z");
				try {
					// Subclasses take the nonvirtual branch, so base.IsInPreview reaches the Java
					// implementation rather than the override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isInPreview);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInPreview", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Static delegate holder for the setEnabled callback, typed as an Action because the Java
		/// method returns void.
		/// </summary>
		static Delegate cb_setEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setEnabled delegate on the first request; named by the Register attribute on
		/// SetEnabled.
		/// </summary>
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Called by Java with the boolean already converted; it forwards to the virtual SetEnabled
		/// so that a managed override receives the value.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEnabled (enabled);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setEnabled with signature "(Z)V".
		/// </summary>
		static IntPtr id_setEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
		public virtual unsafe void SetEnabled (bool enabled)
		{
			// Filled on the first call only; the ID does not depend on the instance, so all
			// instances share it.
			if (id_setEnabled_Z == IntPtr.Zero)
				id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
			try {
				// The single argument is built in a one-element JValue block on the stack; the
				// pointer is valid only until this method returns, which is why the method is
				// unsafe and passes the block straight to the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (enabled);
				// A subclass that calls base.SetEnabled goes through CallNonvirtualVoidMethod, so
				// the Java setter runs instead of the managed override again.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setEnabled_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabled", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Static delegate holder for the setInMovie callback.
		/// </summary>
		static Delegate cb_setInMovie_Z;
#pragma warning disable 0169
		static Delegate GetSetInMovie_ZHandler ()
		{
			if (cb_setInMovie_Z == null)
				cb_setInMovie_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetInMovie_Z);
			return cb_setInMovie_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setInMovie; the inMovie flag is forwarded unchanged to the
		/// virtual SetInMovie.
		/// </summary>
		static void n_SetInMovie_Z (IntPtr jnienv, IntPtr native__this, bool inMovie)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInMovie (inMovie);
		}
#pragma warning restore 0169

		static IntPtr id_setInMovie_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='setInMovie' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setInMovie", "(Z)V", "GetSetInMovie_ZHandler")]
		public virtual unsafe void SetInMovie (bool inMovie)
		{
			if (id_setInMovie_Z == IntPtr.Zero)
				id_setInMovie_Z = JNIEnv.GetMethodID (class_ref, "setInMovie", "(Z)V");
			try {
				// One JValue holds the boolean argument for the "(Z)V" call; its position in the
				// block must match the parameter order in the signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (inMovie);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setInMovie_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInMovie", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Static delegate holder for the setInPoster callback.
		/// </summary>
		static Delegate cb_setInPoster_Z;
#pragma warning disable 0169
		static Delegate GetSetInPoster_ZHandler ()
		{
			if (cb_setInPoster_Z == null)
				cb_setInPoster_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetInPoster_Z);
			return cb_setInPoster_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setInPoster, resolving the borrowed this reference before
		/// forwarding.
		/// </summary>
		static void n_SetInPoster_Z (IntPtr jnienv, IntPtr native__this, bool inPoster)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInPoster (inPoster);
		}
#pragma warning restore 0169

		static IntPtr id_setInPoster_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='setInPoster' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setInPoster", "(Z)V", "GetSetInPoster_ZHandler")]
		public virtual unsafe void SetInPoster (bool inPoster)
		{
			if (id_setInPoster_Z == IntPtr.Zero)
				id_setInPoster_Z = JNIEnv.GetMethodID (class_ref, "setInPoster", "(Z)V");
			try {
				// Same stack-allocated single-argument block as the other setters, released when
				// the method returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (inPoster);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setInPoster_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInPoster", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Static delegate holder for the setInPreview callback.
		/// </summary>
		static Delegate cb_setInPreview_Z;
#pragma warning disable 0169
		static Delegate GetSetInPreview_ZHandler ()
		{
			if (cb_setInPreview_Z == null)
				cb_setInPreview_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetInPreview_Z);
			return cb_setInPreview_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setInPreview, dispatching to a managed override when there is
		/// one.
		/// </summary>
		static void n_SetInPreview_Z (IntPtr jnienv, IntPtr native__this, bool inPreview)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInPreview (inPreview);
		}
#pragma warning restore 0169

		static IntPtr id_setInPreview_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='setInPreview' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setInPreview", "(Z)V", "GetSetInPreview_ZHandler")]
		public virtual unsafe void SetInPreview (bool inPreview)
		{
			if (id_setInPreview_Z == IntPtr.Zero)
				id_setInPreview_Z = JNIEnv.GetMethodID (class_ref, "setInPreview", "(Z)V");
			try {
				// Packs inPreview for the call; virtual dispatch is used only when the runtime
				// type matches ThresholdType.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (inPreview);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setInPreview_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInPreview", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Static delegate holder for the getSyncSamples callback; the managed side is abstract, so
		/// every concrete subclass answers this call.
		/// </summary>
		static Delegate cb_getSyncSamples;
#pragma warning disable 0169
		static Delegate GetGetSyncSamplesHandler ()
		{
			if (cb_getSyncSamples == null)
				cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSyncSamples);
			return cb_getSyncSamples;
		}

		/// <summary>
		/// Java calls this to obtain the sync sample array from the managed subclass's
		/// GetSyncSamples.
		/// </summary>
		static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray creates a new Java long array matching the "()[J" signature from the
			// managed long[] and returns it as a local reference, which Java receives as the
			// method result.
			return JNIEnv.NewArray (__this.GetSyncSamples ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getSyncSamples' and count(parameter)=0]"
		[Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
		public abstract long[] GetSyncSamples ();

		/// <summary>
		/// Static delegate holder for the getCompositionTimeEntries callback.
		/// </summary>
		static Delegate cb_getCompositionTimeEntries;
#pragma warning disable 0169
		static Delegate GetGetCompositionTimeEntriesHandler ()
		{
			if (cb_getCompositionTimeEntries == null)
				cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompositionTimeEntries);
			return cb_getCompositionTimeEntries;
		}

		/// <summary>
		/// Java-to-managed entry for getCompositionTimeEntries, reading the abstract
		/// CompositionTimeEntries property.
		/// </summary>
		static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList converts the managed IList into a java.util.List local reference, matching
			// the "()Ljava/util/List;" return type that Java expects.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract property with no Java fallback; the Register attribute on its getter maps the
		/// Java getCompositionTimeEntries method to it.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getCompositionTimeEntries' and count(parameter)=0]"
			[Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")] get;
		}

		/// <summary>
		/// Static delegate holder for the getDecodingTimeEntries callback.
		/// </summary>
		static Delegate cb_getDecodingTimeEntries;
#pragma warning disable 0169
		static Delegate GetGetDecodingTimeEntriesHandler ()
		{
			if (cb_getDecodingTimeEntries == null)
				cb_getDecodingTimeEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDecodingTimeEntries);
			return cb_getDecodingTimeEntries;
		}

		static IntPtr n_GetDecodingTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the subclass's decoding time entries to a java.util.List local reference
			// for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry>.ToLocalJniHandle (__this.DecodingTimeEntries);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; Java reads it through getDecodingTimeEntries, so the list must hold
		/// TimeToSampleBox.Entry objects.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox.Entry> DecodingTimeEntries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getDecodingTimeEntries' and count(parameter)=0]"
			[Register ("getDecodingTimeEntries", "()Ljava/util/List;", "GetGetDecodingTimeEntriesHandler")] get;
		}

		/// <summary>
		/// Static delegate holder for the getHandler callback.
		/// </summary>
		static Delegate cb_getHandler;
#pragma warning disable 0169
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Java-to-managed entry for getHandler, returning the managed Handler string.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed string into a java.lang.String local reference for the
			// "()Ljava/lang/String;" result.
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract string property, exposed to Java as getHandler.
		/// </summary>
		public abstract string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")] get;
		}

		/// <summary>
		/// Static delegate holder for the getMediaHeaderBox callback.
		/// </summary>
		static Delegate cb_getMediaHeaderBox;
#pragma warning disable 0169
		static Delegate GetGetMediaHeaderBoxHandler ()
		{
			if (cb_getMediaHeaderBox == null)
				cb_getMediaHeaderBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaHeaderBox);
			return cb_getMediaHeaderBox;
		}

		static IntPtr n_GetMediaHeaderBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a local reference to the Java peer of the returned box, so
			// the object must be backed by a Java object.
			return JNIEnv.ToLocalJniHandle (__this.MediaHeaderBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; it is typed as the IBox interface, so any box implementation with a Java peer
		/// can be returned to Java.
		/// </summary>
		public abstract global::Com.Coremedia.Iso.Boxes.IBox MediaHeaderBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getMediaHeaderBox' and count(parameter)=0]"
			[Register ("getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/Box;", "GetGetMediaHeaderBoxHandler")] get;
		}

		/// <summary>
		/// Static delegate holder for the getSampleDependencies callback.
		/// </summary>
		static Delegate cb_getSampleDependencies;
#pragma warning disable 0169
		static Delegate GetGetSampleDependenciesHandler ()
		{
			if (cb_getSampleDependencies == null)
				cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDependencies);
			return cb_getSampleDependencies;
		}

		static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the subclass's sample dependency entries as a java.util.List local reference.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; Java reads it through getSampleDependencies.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getSampleDependencies' and count(parameter)=0]"
			[Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")] get;
		}

		/// <summary>
		/// Static delegate holder for the getSampleDescriptionBox callback.
		/// </summary>
		static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the Java peer of the managed SampleDescriptionBox
			// wrapper.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract sample description property, mapped to Java getSampleDescriptionBox.
		/// </summary>
		public abstract global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")] get;
		}

		/// <summary>
		/// Static delegate holder for the getSamples callback.
		/// </summary>
		static Delegate cb_getSamples;
#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list of ByteBuffer samples into a java.util.List local
			// reference; the buffers are Java objects, so Java receives them as
			// java.nio.ByteBuffer.
			return global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; each element is one sample's bytes as a Java ByteBuffer, returned to Java
		/// through getSamples.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")] get;
		}

		/// <summary>
		/// Static delegate holder for the getSubsampleInformationBox callback.
		/// </summary>
		static Delegate cb_getSubsampleInformationBox;
#pragma warning disable 0169
		static Delegate GetGetSubsampleInformationBoxHandler ()
		{
			if (cb_getSubsampleInformationBox == null)
				cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubsampleInformationBox);
			return cb_getSubsampleInformationBox;
		}

		static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the subclass's SubSampleInformationBox as a local JNI reference to its Java
			// peer.
			return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, mapped to Java getSubsampleInformationBox.
		/// </summary>
		public abstract global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getSubsampleInformationBox' and count(parameter)=0]"
			[Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")] get;
		}

		/// <summary>
		/// Static delegate holder for the getTrackMetaData callback.
		/// </summary>
		static Delegate cb_getTrackMetaData;
#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the Java peer of the TrackMetaData object supplied by
			// the managed subclass.
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract; Java reaches it through getTrackMetaData, which this class binds to the
		/// property getter.
		/// </summary>
		public abstract global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='AbstractTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")] get;
		}

	}
}
