/*
 * Exposes the Java class com.googlecode.mp4parser.authoring.builder.DefaultMp4Builder to managed
 * code through JNI, and lets Java call back into managed overrides. Each wrapper member finds its
 * JNI field or method ID on first use, caches it in a static, and then calls into the Java object
 * behind Handle. Virtual wrappers call Java virtually when the runtime type is exactly
 * DefaultMp4Builder. For a managed subclass they call nonvirtually, so the Java implementation
 * runs instead of re-entering the subclass override. The n_ statics and their Get...Handler
 * delegate factories are the reverse path, named in each Register attribute, by which Java reaches
 * an overriding managed method. Arrays and lists are turned into local JNI references for each
 * call and released in finally blocks; long arrays are also copied back to the caller.
 */
using System;
using Android.Runtime;
using Com.Coremedia.Iso;
using Com.Googlecode.Mp4parser.Authoring.Builder;
using Java.Interop;
using System.Collections.Generic;
using Java.Nio;
using Com.Coremedia.Iso.Boxes;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/builder/DefaultMp4Builder", DoNotGenerateAcw=true)]
	public class DefaultMp4Builder : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.Builder.IMp4Builder {

		/// <summary>
		/// Cached JNI field ID for the Java int field STEPSIZE; it stays IntPtr.Zero until Stepsize
		/// is first read or written, and is then shared by every instance.
		/// </summary>
		static IntPtr STEPSIZE_jfieldId;

		/// <summary>
		/// Reads and writes the Java instance field directly on the object behind Handle; the "I"
		/// signature marks it as a Java int, so no object conversion is involved.
		/// </summary>
		[Register ("STEPSIZE")]
		public int Stepsize {
			get {
				// The getter and setter share the same lazy lookup, so whichever runs first fills
				// the cache for the other.
				if (STEPSIZE_jfieldId == IntPtr.Zero)
					STEPSIZE_jfieldId = JNIEnv.GetFieldID (class_ref, "STEPSIZE", "I");
				return JNIEnv.GetIntField (Handle, STEPSIZE_jfieldId);
			}
			set {
				if (STEPSIZE_jfieldId == IntPtr.Zero)
					STEPSIZE_jfieldId = JNIEnv.GetFieldID (class_ref, "STEPSIZE", "I");
				// The write goes straight into the Java field, so Java code that reads STEPSIZE
				// sees the new value at once.
				JNIEnv.SetField (Handle, STEPSIZE_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached global class reference for the Java class, filled on first use of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passes java_class_handle by reference so FindClass can store the resolved class there
		/// and reuse it on later calls instead of looking the class up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/builder/DefaultMp4Builder", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each virtual wrapper below compares GetType() with ThresholdType and, for subclasses,
		/// makes its nonvirtual call against this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Equality with this type is the test for "not a managed subclass", which selects the
		/// plain virtual JNI call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DefaultMp4Builder); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over the
		/// local reference or leaves the caller owning it.
		/// </summary>
		protected DefaultMp4Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/constructor[@name='DefaultMp4Builder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DefaultMp4Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java type registered for that subclass is instantiated
			// through its no-argument constructor so its Java-side methods can route back to the
			// managed overrides.
			if (GetType () != typeof (DefaultMp4Builder)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor only after SetHandle has tied the
				// new Java object to this wrapper.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For the exact base type, the Java <init>()V constructor ID is looked up once and
			// reused by later constructions.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached delegate that Java invokes for getFragmentIntersectionFinder; built once by the
		/// handler below.
		/// </summary>
		static Delegate cb_getFragmentIntersectionFinder;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of FragmentIntersectionFinder; wraps
		/// n_GetFragmentIntersectionFinder so later requests reuse the same delegate.
		/// </summary>
		static Delegate GetGetFragmentIntersectionFinderHandler ()
		{
			if (cb_getFragmentIntersectionFinder == null)
				cb_getFragmentIntersectionFinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFragmentIntersectionFinder);
			return cb_getFragmentIntersectionFinder;
		}

		/// <summary>
		/// Entry point from Java: maps the Java this pointer to its managed wrapper without taking
		/// ownership, reads the possibly overridden property, and returns a new local reference for
		/// Java to consume.
		/// </summary>
		static IntPtr n_GetFragmentIntersectionFinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FragmentIntersectionFinder);
		}
#pragma warning restore 0169

		static IntPtr id_getFragmentIntersectionFinder;
		/// <summary>
		/// Returns the Java object's intersection finder as a managed IFragmentIntersectionFinder,
		/// taking ownership of the local reference that the Java call returns.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder FragmentIntersectionFinder {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='getFragmentIntersectionFinder' and count(parameter)=0]"
			[Register ("getFragmentIntersectionFinder", "()Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;", "GetGetFragmentIntersectionFinderHandler")]
			get {
				// The method ID is cached for the virtual path only; the nonvirtual branch below
				// looks its ID up again on ThresholdClass on every call.
				if (id_getFragmentIntersectionFinder == IntPtr.Zero)
					id_getFragmentIntersectionFinder = JNIEnv.GetMethodID (class_ref, "getFragmentIntersectionFinder", "()Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;");
				// A virtual call from a managed subclass would dispatch back into the subclass
				// override through the registered handler; calling nonvirtually on ThresholdClass
				// runs the DefaultMp4Builder implementation instead.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder> (JNIEnv.CallObjectMethod  (Handle, id_getFragmentIntersectionFinder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFragmentIntersectionFinder", "()Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate through which Java reaches a managed override of Build.
		/// </summary>
		static Delegate cb_build_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		static Delegate GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_build_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_build_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_build_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for build: wraps this and movie without owning either reference,
		/// calls Build, and hands the resulting IsoFile back as a new local reference.
		/// </summary>
		static IntPtr n_Build_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (movie));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for build(Movie), which returns an IsoFile.
		/// </summary>
		static IntPtr id_build_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[Register ("build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/IsoFile;", "GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		public virtual unsafe global::Com.Coremedia.Iso.IsoFile Build (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			if (id_build_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_build_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/IsoFile;");
			// The single argument lives in stack memory that stays valid only for the duration of
			// this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (movie);
			global::Com.Coremedia.Iso.IsoFile __ret;
			// Same dispatch choice as the other virtual wrappers; either way the returned local
			// reference is owned and released by the new managed wrapper.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (JNIEnv.CallObjectMethod (Handle, id_build_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/IsoFile;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed override of the protected createUdta.
		/// </summary>
		static Delegate cb_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		static Delegate GetCreateUdta_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateUdta_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Bridges a Java createUdta call to CreateUdta and returns the resulting box as a local
		/// reference.
		/// </summary>
		static IntPtr n_CreateUdta_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateUdta (movie));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for createUdta(Movie), whose Java return type is Box and which surfaces
		/// here as IBox.
		/// </summary>
		static IntPtr id_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='createUdta' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[Register ("createUdta", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateUdta_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateUdta (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			if (id_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "createUdta", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;");
			// Builds the one-element argument array from movie before the dispatch choice, so both
			// branches pass the same argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (movie);
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod (Handle, id_createUdta_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createUdta", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached static method ID for gcd(long, long); static calls need no dispatch choice.
		/// </summary>
		static IntPtr id_gcd_JJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='gcd' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register ("gcd", "(JJ)J", "")]
		public static unsafe long Gcd (long a, long b)
		{
			// Passes both longs as jlong arguments and returns whatever the Java static gcd
			// returns; there is no managed override path.
			if (id_gcd_JJ == IntPtr.Zero)
				id_gcd_JJ = JNIEnv.GetStaticMethodID (class_ref, "gcd", "(JJ)J");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (a);
			__args [1] = new JValue (b);
			return JNIEnv.CallStaticLongMethod  (class_ref, id_gcd_JJ, __args);
		}

		/// <summary>
		/// Cached static method ID for getDuration(Track).
		/// </summary>
		static IntPtr id_getDuration_Lcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='getDuration' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track']]"
		[Register ("getDuration", "(Lcom/googlecode/mp4parser/authoring/Track;)J", "")]
		protected static unsafe long GetDuration (global::Com.Googlecode.Mp4parser.Authoring.ITrack track)
		{
			// Static call on the Java class with the track as its only argument; since it is
			// static and not virtual, subclasses cannot override it from managed code.
			if (id_getDuration_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_getDuration_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetStaticMethodID (class_ref, "getDuration", "(Lcom/googlecode/mp4parser/authoring/Track;)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (track);
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_getDuration_Lcom_googlecode_mp4parser_authoring_Track_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed override of getTimescale.
		/// </summary>
		static Delegate cb_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		static Delegate GetGetTimescale_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			if (cb_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_GetTimescale_Lcom_googlecode_mp4parser_authoring_Movie_);
			return cb_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Returns the long straight to Java; primitives need no handle conversion.
		/// </summary>
		static long n_GetTimescale_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.GetTimescale (movie);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getTimescale(Movie), which returns a Java long.
		/// </summary>
		static IntPtr id_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='getTimescale' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[Register ("getTimescale", "(Lcom/googlecode/mp4parser/authoring/Movie;)J", "GetGetTimescale_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		public virtual unsafe long GetTimescale (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			if (id_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "getTimescale", "(Lcom/googlecode/mp4parser/authoring/Movie;)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (movie);
			long __ret;
			// Uses the long-returning JNI calls, so the result comes back as a value with no
			// reference to release.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallLongMethod  (Handle, id_getTimescale_Lcom_googlecode_mp4parser_authoring_Movie_, __args);
			else
				__ret = JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimescale", "(Lcom/googlecode/mp4parser/authoring/Movie;)J"), __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed override of putSampleSizes.
		/// </summary>
		static Delegate cb_putSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJ;
#pragma warning disable 0169
		static Delegate GetPutSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJHandler ()
		{
			if (cb_putSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJ == null)
				cb_putSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_PutSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJ);
			return cb_putSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJ;
		}

		/// <summary>
		/// Java-to-managed bridge for putSampleSizes: copies the Java array into a managed array,
		/// calls the override, and returns its result as a new Java array.
		/// </summary>
		static IntPtr n_PutSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_sizes)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			long[] sizes = (long[]) JNIEnv.GetArray (native_sizes, JniHandleOwnership.DoNotTransfer, typeof (long));
			IntPtr __ret = JNIEnv.NewArray (__this.PutSampleSizes (track, sizes));
			// Writes any changes the override made to sizes back into the Java array, so the Java
			// caller sees in-place edits; skipped when Java passed null.
			if (sizes != null)
				JNIEnv.CopyArray (sizes, native_sizes);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for putSampleSizes(Track, long[]), which returns a long[].
		/// </summary>
		static IntPtr id_putSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='putSampleSizes' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='long[]']]"
		[Register ("putSampleSizes", "(Lcom/googlecode/mp4parser/authoring/Track;[J)[J", "GetPutSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJHandler")]
		protected virtual unsafe long[] PutSampleSizes (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, long[] sizes)
		{
			if (id_putSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJ == IntPtr.Zero)
				id_putSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJ = JNIEnv.GetMethodID (class_ref, "putSampleSizes", "(Lcom/googlecode/mp4parser/authoring/Track;[J)[J");
			// Copies the managed array into a new Java array, since Java cannot work on the
			// managed array directly.
			IntPtr native_sizes = JNIEnv.NewArray (sizes);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (track);
				__args [1] = new JValue (native_sizes);
				long[] __ret;
				// The returned Java array is copied into a fresh managed long[]; GetArray takes
				// over its local reference.
				if (GetType () == ThresholdType)
					__ret = (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_putSampleSizes_Lcom_googlecode_mp4parser_authoring_Track_arrayJ, __args), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					__ret = (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putSampleSizes", "(Lcom/googlecode/mp4parser/authoring/Track;[J)[J"), __args), JniHandleOwnership.TransferLocalRef, typeof (long));
				return __ret;
			} finally {
				// Runs even if the Java call throws: copies Java-side writes back into the
				// caller's array, then frees the local reference. For example, if sizes is {10,
				// 20} and Java sets element 0 to 15, the caller ends up with {15, 20}. Nothing is
				// copied or freed when sizes is null.
				if (sizes != null) {
					JNIEnv.CopyArray (native_sizes, sizes);
					JNIEnv.DeleteLocalRef (native_sizes);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed override of putSamples.
		/// </summary>
		static Delegate cb_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetPutSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_Handler ()
		{
			if (cb_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_ == null)
				cb_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_PutSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_);
			return cb_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the incoming Java List of ByteBuffer as a managed IList without owning it, then
		/// converts the override's returned list into a local reference for Java.
		/// </summary>
		static IntPtr n_PutSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_samples)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> samples = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (native_samples, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (__this.PutSamples (track, samples));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for putSamples(Track, List), which returns a List.
		/// </summary>
		static IntPtr id_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='putSamples' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='java.util.List&lt;java.nio.ByteBuffer&gt;']]"
		[Register ("putSamples", "(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/List;)Ljava/util/List;", "GetPutSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> PutSamples (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> samples)
		{
			if (id_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_ == IntPtr.Zero)
				id_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "putSamples", "(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/List;)Ljava/util/List;");
			// Converts the managed list into a local JNI reference, which the finally block
			// releases.
			IntPtr native_samples = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (samples);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (track);
				__args [1] = new JValue (native_samples);
				global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> __ret;
				// The returned Java list is wrapped as an IList that owns the returned local
				// reference.
				if (GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_putSamples_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putSamples", "(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/List;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the argument's local reference whether or not the call throws; unlike
				// PutSampleSizes, there is no copy-back step here.
				JNIEnv.DeleteLocalRef (native_samples);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed override of setIntersectionFinder.
		/// </summary>
		static Delegate cb_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_;
#pragma warning disable 0169
		static Delegate GetSetIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_Handler ()
		{
			if (cb_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_ == null)
				cb_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_);
			return cb_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_;
		}

		/// <summary>
		/// Bridges a Java setIntersectionFinder call to the managed method; it returns nothing, so
		/// no reference is handed back.
		/// </summary>
		static void n_SetIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intersectionFinder)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder intersectionFinder = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder> (native_intersectionFinder, JniHandleOwnership.DoNotTransfer);
			__this.SetIntersectionFinder (intersectionFinder);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for setIntersectionFinder(FragmentIntersectionFinder) with a void
		/// return.
		/// </summary>
		static IntPtr id_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='setIntersectionFinder' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.builder.FragmentIntersectionFinder']]"
		[Register ("setIntersectionFinder", "(Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;)V", "GetSetIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_Handler")]
		public virtual unsafe void SetIntersectionFinder (global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder intersectionFinder)
		{
			if (id_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_ == IntPtr.Zero)
				id_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_ = JNIEnv.GetMethodID (class_ref, "setIntersectionFinder", "(Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (intersectionFinder);
			// Void calls use the same virtual or nonvirtual choice as the wrappers that return
			// values.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIntersectionFinder", "(Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;)V"), __args);
		}

		/// <summary>
		/// Cached delegate for Java calls to a managed override of unifyAdjacentBuffers.
		/// </summary>
		static Delegate cb_unifyAdjacentBuffers_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetUnifyAdjacentBuffers_Ljava_util_List_Handler ()
		{
			if (cb_unifyAdjacentBuffers_Ljava_util_List_ == null)
				cb_unifyAdjacentBuffers_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_UnifyAdjacentBuffers_Ljava_util_List_);
			return cb_unifyAdjacentBuffers_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the Java list without owning it, runs UnifyAdjacentBuffers, and returns the
		/// resulting list as a local reference.
		/// </summary>
		static IntPtr n_UnifyAdjacentBuffers_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_samples)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> samples = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (native_samples, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (__this.UnifyAdjacentBuffers (samples));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for unifyAdjacentBuffers(List), which returns a List.
		/// </summary>
		static IntPtr id_unifyAdjacentBuffers_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']/method[@name='unifyAdjacentBuffers' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.nio.ByteBuffer&gt;']]"
		[Register ("unifyAdjacentBuffers", "(Ljava/util/List;)Ljava/util/List;", "GetUnifyAdjacentBuffers_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> UnifyAdjacentBuffers (global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> samples)
		{
			if (id_unifyAdjacentBuffers_Ljava_util_List_ == IntPtr.Zero)
				id_unifyAdjacentBuffers_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "unifyAdjacentBuffers", "(Ljava/util/List;)Ljava/util/List;");
			// The argument list becomes a local reference that stays alive only until the finally
			// block deletes it.
			IntPtr native_samples = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (samples);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_samples);
				global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> __ret;
				// The returned Java list is wrapped as a managed IList that owns its local
				// reference.
				if (GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_unifyAdjacentBuffers_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unifyAdjacentBuffers", "(Ljava/util/List;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Released on both the normal and the exception path, so repeated calls do not
				// pile up local references.
				JNIEnv.DeleteLocalRef (native_samples);
			}
		}

	}
}
