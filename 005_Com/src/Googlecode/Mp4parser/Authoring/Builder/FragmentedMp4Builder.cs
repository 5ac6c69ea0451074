/*
 * Wraps a Java fragmented-MP4 builder object so that managed code can call it, and so that managed
 * subclasses can override its protected steps. Each Java method has a lazily cached method ID, and
 * a managed method that packs its arguments into JValue slots, calls across JNI and wraps the Java
 * result. Each method also has a static n_ callback, reached through a cached delegate, that Java
 * uses to call into a managed override. Build takes a Movie and returns an IsoFile, and the
 * Create* and Get* members expose the individual steps. Every call that crosses JNI picks virtual
 * or nonvirtual dispatch by comparing GetType() with ThresholdType.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
	/// <summary>
	/// Ties this managed type to the Java class named in the attribute. DoNotGenerateAcw=true means
	/// that class already exists in Java, so no Java wrapper class is produced for this type
	/// itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/builder/FragmentedMp4Builder", DoNotGenerateAcw=true)]
	public class FragmentedMp4Builder : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.Builder.IMp4Builder {
		/// <summary>
		/// Cached JNI field ID for the Java intersectionFinder field. It is IntPtr.Zero until the
		/// getter or setter first runs, and is then reused for the life of the process.
		/// </summary>
		private static IntPtr intersectionFinder_jfieldId;

		/// <summary>
		/// Reads and writes the Java field directly through JNI field access rather than through
		/// setIntersectionFinder or getFragmentIntersectionFinder. Any Java or managed override of
		/// those methods is therefore skipped when this property is used.
		/// </summary>
		[global::Android.Runtime.Register ("intersectionFinder")]
		protected global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder IntersectionFinder {
			get {
				// The field is looked up only on first use. The descriptor string must exactly
				// match the field's declared Java type, or the lookup fails.
				if (intersectionFinder_jfieldId == IntPtr.Zero)
					intersectionFinder_jfieldId = JNIEnv.GetFieldID (class_ref, "intersectionFinder", "Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;");
				// GetObjectField hands back a new local reference to whatever object the field
				// currently holds.
				var __ret = JNIEnv.GetObjectField (Handle, intersectionFinder_jfieldId);
				// TransferLocalRef gives the wrapper ownership of that local reference, so this
				// getter does not release it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// The setter looks up the field ID independently, so whichever accessor runs first
			// fills the shared cache.
			set {
				if (intersectionFinder_jfieldId == IntPtr.Zero)
					intersectionFinder_jfieldId = JNIEnv.GetFieldID (class_ref, "intersectionFinder", "Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;");
				// The managed value is turned into a fresh local JNI reference that only lives for
				// the duration of this setter.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Writes the reference into the Java field. The field then holds its own
					// reference, so the local one is no longer needed afterwards.
					JNIEnv.SetField (Handle, intersectionFinder_jfieldId, native_value);
				} finally {
					// Deleting the local reference in finally keeps it from piling up in the
					// current JNI frame, even when SetField throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the class reference that FindClass fills in on first use. The class_ref getter
		/// passes it by ref so the lookup is done once and then reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every field and method ID lookup in this type goes through this class reference, so
		/// those IDs always belong to the Java FragmentedMp4Builder class and not to a subclass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The slash-separated name is the JNI form of the fully qualified Java class name.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/builder/FragmentedMp4Builder", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own implementations are called nonvirtually when the managed object
		/// is a subclass instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			// Returns the same reference as class_ref, so the nonvirtual calls target this exact
			// Java class.
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every bridged method. Equality means the object is exactly
		/// this type, and so has no managed overrides to worry about.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (FragmentedMp4Builder); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, using the given handle and ownership mode
		/// instead of creating a new Java instance.
		/// </summary>
		protected FragmentedMp4Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Cached ID of the Java no-argument constructor. It is only filled in on the path where
		/// the object is exactly FragmentedMp4Builder.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Creates a new Java builder. The base call starts with no handle, and one of the two
		/// branches below attaches the real one.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FragmentedMp4Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this object, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance must be of the class registered for
				// that subclass, so that Java calls to overridden methods reach the managed
				// overrides.
				if (GetType () != typeof (FragmentedMp4Builder)) {
					// Creates the instance from the subclass's type and "()V", the descriptor of a
					// constructor with no arguments and no return value. The new local reference
					// is handed to this object.
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					// Finishes construction of the instance that StartCreateInstance began,
					// running the no-argument constructor on it.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					// Returning here keeps the base-class constructor path below from running a
					// second time.
					return;
				}
				// The constructor ID is resolved once against class_ref and then reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Begins creating a plain FragmentedMp4Builder instance and attaches its handle,
				// passing ownership of the local reference to this object.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				// Completes that instance with the cached constructor ID. It uses the same class
				// and ID as the start call, so the two halves match.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getAllowedHandlers callback. It is null until the handler method
		/// first builds it.
		/// </summary>
		static Delegate cb_getAllowedHandlers;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on AllowedHandlers. The runtime
		/// calls it when it binds Java's getAllowedHandlers to a managed override.
		/// </summary>
		static Delegate GetGetAllowedHandlersHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetAllowedHandlers so that a managed
			// exception raised inside it is handled by the runtime instead of crossing into Java
			// unchecked.
			if (cb_getAllowedHandlers == null)
				cb_getAllowedHandlers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllowedHandlers);
			// Later calls reuse the same delegate instead of wrapping the callback again.
			return cb_getAllowedHandlers;
		}

		/// <summary>
		/// Entry point from Java when getAllowedHandlers is called on an instance whose managed
		/// class overrides AllowedHandlers. It receives the JNI environment and the Java
		/// this-reference.
		/// </summary>
		static IntPtr n_GetAllowedHandlers (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this-reference belongs to the calling Java frame
			// and must not be released here.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a new local reference to a Java List, which becomes
			// the Java method's return value.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.AllowedHandlers);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getAllowedHandlers. It is resolved against class_ref on first virtual use.
		/// </summary>
		static IntPtr id_getAllowedHandlers;
		/// <summary>
		/// Exposes Java getAllowedHandlers as a list of strings. The getter is virtual, so a
		/// subclass can supply its own list and Java code will see it through the callback above.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string> AllowedHandlers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='getAllowedHandlers' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAllowedHandlers", "()Ljava/util/List;", "GetGetAllowedHandlersHandler")]
			get {
				// The lookup runs only once, and the zero check is how the cache tells an
				// unresolved ID from a resolved one.
				if (id_getAllowedHandlers == IntPtr.Zero)
					id_getAllowedHandlers = JNIEnv.GetMethodID (class_ref, "getAllowedHandlers", "()Ljava/util/List;");
				// When the object is exactly this type, a virtual call lets Java pick the
				// implementation. For a subclass, a virtual call would reach the managed override
				// again through n_GetAllowedHandlers and loop, so the else branch calls this
				// class's Java implementation nonvirtually.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAllowedHandlers), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllowedHandlers", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getFragmentIntersectionFinder callback. It is created on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_getFragmentIntersectionFinder;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on FragmentIntersectionFinder, for the
		/// case where a managed subclass overrides that getter.
		/// </summary>
		static Delegate GetGetFragmentIntersectionFinderHandler ()
		{
			// The delegate's signature takes the environment and this-pointer and returns an
			// object reference, matching the Java method's descriptor with no parameters and an
			// object result.
			if (cb_getFragmentIntersectionFinder == null)
				cb_getFragmentIntersectionFinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFragmentIntersectionFinder);
			// Returns the cached delegate.
			return cb_getFragmentIntersectionFinder;
		}

		/// <summary>
		/// Invoked from Java for an overriding managed subclass. It forwards to the managed
		/// FragmentIntersectionFinder property.
		/// </summary>
		static IntPtr n_GetFragmentIntersectionFinder (IntPtr jnienv, IntPtr native__this)
		{
			// The this-reference is borrowed from Java, hence DoNotTransfer.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a new local reference to the finder object.
			return JNIEnv.ToLocalJniHandle (__this.FragmentIntersectionFinder);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getFragmentIntersectionFinder, resolved on first virtual use.
		/// </summary>
		static IntPtr id_getFragmentIntersectionFinder;
		/// <summary>
		/// Gets the finder by calling the Java getter method, so an override of that getter is
		/// honoured. The IntersectionFinder property, by contrast, reads the field directly.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder FragmentIntersectionFinder {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='getFragmentIntersectionFinder' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFragmentIntersectionFinder", "()Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;", "GetGetFragmentIntersectionFinderHandler")]
			get {
				// Resolved once against class_ref. The nonvirtual path below looks up its own ID
				// on each call instead.
				if (id_getFragmentIntersectionFinder == IntPtr.Zero)
					id_getFragmentIntersectionFinder = JNIEnv.GetMethodID (class_ref, "getFragmentIntersectionFinder", "()Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;");
				// Virtual call when the runtime type is exactly this class. The else branch calls
				// the Java base implementation nonvirtually, so a managed override is not
				// re-entered.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder> (JNIEnv.CallObjectMethod (Handle, id_getFragmentIntersectionFinder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFragmentIntersectionFinder", "()Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the build callback. It is null until a subclass binding first asks
		/// for it.
		/// </summary>
		static Delegate cb_build_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in Build's Register attribute, used when a managed subclass overrides
		/// Build.
		/// </summary>
		static Delegate GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// The delegate takes the environment, this and the movie reference, and returns the
			// resulting IsoFile reference.
			if (cb_build_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_build_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Build_Lcom_googlecode_mp4parser_authoring_Movie_);
			// Returns the single cached instance.
			return cb_build_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for build. It turns the incoming references into managed wrappers
		/// and calls the Build override.
		/// </summary>
		static IntPtr n_Build_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			// Both this and the movie are borrowed references from Java, so neither wrapper takes
			// ownership of them.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The returned IsoFile becomes a new local reference, handed back to Java as build's
			// result.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Build (movie));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of build, keyed by a descriptor with one Movie parameter and an IsoFile
		/// result.
		/// </summary>
		static IntPtr id_build_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='build' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.Register ("build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/IsoFile;", "GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		public virtual unsafe global::Com.Coremedia.Iso.IsoFile Build (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// The ID is resolved lazily, once, against the base Java class.
			if (id_build_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_build_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/IsoFile;");
			// A local reference for the movie argument. It is released in the finally block once
			// the call returns.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Declared outside the try so that it can be returned after the finally block has
			// released the argument reference.
			global::Com.Coremedia.Iso.IsoFile __ret;
			// Everything after the argument reference is created sits in the try, so any exception
			// still reaches the cleanup.
			try {
				// The argument array lives on the stack and has exactly one slot, because the
				// descriptor lists one parameter.
				JValue* __args = stackalloc JValue [1];
				// Slot 0 carries the movie reference, matching the descriptor's only parameter.
				__args [0] = new JValue (native_movie);
				// The same dispatch choice as the other bridged methods: virtual for an exact-type
				// instance, nonvirtual on ThresholdClass for a subclass, so that the managed Build
				// override is not re-entered.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (JNIEnv.CallObjectMethod  (Handle, id_build_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/IsoFile;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the movie's local reference whether the Java call returns normally or
				// throws.
				JNIEnv.DeleteLocalRef (native_movie);
			}
			// The IsoFile wrapper owns its own reference through TransferLocalRef, so it remains
			// valid after the argument cleanup.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createDinf callback, built on the first request.
		/// </summary>
		static Delegate cb_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateDinf's Register attribute, for use when a subclass overrides CreateDinf.
		/// </summary>
		static Delegate GetCreateDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			// The delegate's shape has two object parameters after env and this, matching the
			// Movie and Track parameters of createDinf.
			if (cb_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_);
			// Returns the cached delegate.
			return cb_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Java-to-managed bridge for createDinf. The movie comes first and the track second, the
		/// same order as the Java descriptor.
		/// </summary>
		static IntPtr n_CreateDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_track)
		{
			// Borrowed this-reference, so it is not transferred.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie reference stays owned by the Java caller.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped as ITrack without taking ownership of the reference.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The DataInformationBox from the override is returned to Java as a new local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateDinf (movie, track));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createDinf. Its descriptor ends in DataInformationBox, not the more general
		/// Box that the other create methods return.
		/// </summary>
		static IntPtr id_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createDinf' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.Register ("createDinf", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/DataInformationBox;", "GetCreateDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.DataInformationBox CreateDinf (global::Com.Googlecode.Mp4parser.Authoring.Movie movie, global::Com.Googlecode.Mp4parser.Authoring.ITrack track)
		{
			// Looked up once against class_ref.
			if (id_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "createDinf", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/DataInformationBox;");
			// Local reference for the first argument, which is the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Local reference for the second argument, the track. Both are freed together in
			// finally.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Declared outside the try so the result survives the cleanup.
			global::Com.Coremedia.Iso.Boxes.DataInformationBox __ret;
			// The two argument references are cleaned up in finally even if the call throws.
			try {
				// Two stack slots, one for each parameter in the descriptor.
				JValue* __args = stackalloc JValue [2];
				// Slot order must follow the descriptor, so the Movie goes first here. Swapping
				// the slots would hand Java objects of the wrong type.
				__args [0] = new JValue (native_movie);
				// The track fills the second slot.
				__args [1] = new JValue (native_track);
				// Exact-type instances call virtually. Subclass instances call the Java base
				// nonvirtually, to avoid looping back into a managed CreateDinf override.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.DataInformationBox> (JNIEnv.CallObjectMethod  (Handle, id_createDinf_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.DataInformationBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createDinf", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/DataInformationBox;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
				// Releases the track reference. The order of the two deletes does not matter.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// The result wrapper already owns the returned reference, so it is safe to return
			// after the cleanup.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createFtyp callback.
		/// </summary>
		static Delegate cb_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateFtyp's Register attribute and used when a managed subclass overrides it.
		/// </summary>
		static Delegate GetCreateFtyp_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// The delegate takes a single movie reference and returns a Box reference.
			if (cb_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateFtyp_Lcom_googlecode_mp4parser_authoring_Movie_);
			// Returns the cached delegate.
			return cb_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for createFtyp. It wraps the borrowed references and calls the
		/// override.
		/// </summary>
		static IntPtr n_CreateFtyp_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			// The this-reference belongs to the Java caller.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without taking ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The IBox result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateFtyp (movie));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createFtyp. The method is public, unlike most of the Create* steps.
		/// </summary>
		static IntPtr id_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createFtyp' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.Register ("createFtyp", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateFtyp_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateFtyp (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Resolved once and reused on every later virtual call.
			if (id_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "createFtyp", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;");
			// A local reference for the movie, freed in finally.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Holds the wrapped IBox until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The movie reference is guaranteed to be released from here on.
			try {
				// One stack slot, for the single Movie parameter.
				JValue* __args = stackalloc JValue [1];
				// The movie goes into slot 0.
				__args [0] = new JValue (native_movie);
				// Dispatch depends on whether this is exactly FragmentedMp4Builder, as in the
				// other wrappers.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createFtyp_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createFtyp", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the movie's local reference.
				JNIEnv.DeleteLocalRef (native_movie);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMdat callback.
		/// </summary>
		static Delegate cb_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMdat's Register attribute.
		/// </summary>
		static Delegate GetCreateMdat_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			// The delegate type spells out two long parameters, an object and an int, matching the
			// descriptor "(JJL...Track;I)".
			if (cb_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr, int, IntPtr>) n_CreateMdat_JJLcom_googlecode_mp4parser_authoring_Track_I);
			// Returns the cached delegate.
			return cb_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Java-to-managed bridge for createMdat. The primitive arguments arrive as plain longs and
		/// an int, and only the track needs wrapping.
		/// </summary>
		static IntPtr n_CreateMdat_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int i)
		{
			// Borrowed this-reference, not transferred.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the track is an object reference, so it is the only argument turned into a
			// wrapper.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The override's IBox becomes a new local reference for Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdat (startSample, endSample, track, i));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMdat. The descriptor "(JJLcom/.../Track;I)" means long, long, Track,
		/// int.
		/// </summary>
		static IntPtr id_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMdat' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("createMdat", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdat_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdat (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack track, int i)
		{
			// Looked up once. Its descriptor must keep the same parameter order as the JValue
			// slots filled below.
			if (id_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I == IntPtr.Zero)
				id_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I = JNIEnv.GetMethodID (class_ref, "createMdat", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;");
			// Only the track needs a JNI reference. The longs and the int are passed by value.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the result until the cleanup has run.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The track reference is released in finally whatever happens in the call.
			try {
				// Four slots, one for each of the four descriptor parameters.
				JValue* __args = stackalloc JValue [4];
				// Slot 0 is the first J, startSample.
				__args [0] = new JValue (startSample);
				// Slot 1 is the second J, endSample. For example, startSample 0 and endSample 50
				// land in slots 0 and 1 in that order.
				__args [1] = new JValue (endSample);
				// Slot 2 holds the Track reference, the L...; entry.
				__args [2] = new JValue (native_track);
				// Slot 3 is the trailing I, the int argument i.
				__args [3] = new JValue (i);
				// Virtual call for an exact-type instance, and a nonvirtual base call for a
				// managed subclass so that its CreateMdat override is not re-entered.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMdat_JJLcom_googlecode_mp4parser_authoring_Track_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMdat", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the track has a local reference to free, because the primitives need no
				// cleanup.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMdhd callback.
		/// </summary>
		static Delegate cb_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMdhd's Register attribute.
		/// </summary>
		static Delegate GetCreateMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			// The delegate takes movie and track references and returns a Box reference.
			if (cb_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_);
			// Returns the cached delegate.
			return cb_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Java-to-managed bridge for createMdhd. The parameter order is movie then track.
		/// </summary>
		static IntPtr n_CreateMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_track)
		{
			// The this-reference is not transferred.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie wrapper does not own its reference.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The track wrapper does not own its reference either.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdhd (movie, track));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMdhd, whose descriptor takes Movie then Track.
		/// </summary>
		static IntPtr id_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMdhd' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.Register ("createMdhd", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdhd (global::Com.Googlecode.Mp4parser.Authoring.Movie movie, global::Com.Googlecode.Mp4parser.Authoring.ITrack track)
		{
			// Resolved once against class_ref.
			if (id_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "createMdhd", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the movie, which goes in the first slot.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Local reference for the track, which goes in the second slot.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// Both argument references are released in finally.
			try {
				// Two stack slots for two parameters.
				JValue* __args = stackalloc JValue [2];
				// Movie first, as the descriptor requires.
				__args [0] = new JValue (native_movie);
				// Track second.
				__args [1] = new JValue (native_track);
				// Virtual for an exact-type instance, nonvirtual on ThresholdClass otherwise.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMdhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMdhd", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMdia callback.
		/// </summary>
		static Delegate cb_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMdia's Register attribute.
		/// </summary>
		static Delegate GetCreateMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// Same delegate shape as the other two-object callbacks. Here the first object is the
			// track.
			if (cb_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_);
			// Returns the cached delegate.
			return cb_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for createMdia. The parameter order is track then movie, the
		/// reverse of createDinf and createMdhd.
		/// </summary>
		static IntPtr n_CreateMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track arrives first here and is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The movie arrives second.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The managed override's result becomes a new local reference for Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdia (track, movie));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMdia, whose descriptor takes Track then Movie.
		/// </summary>
		static IntPtr id_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMdia' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.Register ("createMdia", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdia (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Looked up once.
			if (id_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "createMdia", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the track, the first argument.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Local reference for the movie, the second argument.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The cleanup in finally covers both references.
			try {
				// Two stack slots.
				JValue* __args = stackalloc JValue [2];
				// The track goes in slot 0 because the descriptor lists Track first. Copying the
				// movie-first order from CreateMdhd here would pass mismatched types.
				__args [0] = new JValue (native_track);
				// The movie goes in slot 1.
				__args [1] = new JValue (native_movie);
				// Dispatch is chosen by the exact runtime type, as elsewhere.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMdia_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMdia", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMdiaHdlr callback.
		/// </summary>
		static Delegate cb_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMdiaHdlr's Register attribute.
		/// </summary>
		static Delegate GetCreateMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// The delegate takes track and movie references and returns a Box reference.
			if (cb_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_);
			// Returns the cached delegate.
			return cb_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for createMdiaHdlr, with track first and movie second.
		/// </summary>
		static IntPtr n_CreateMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The result goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdiaHdlr (track, movie));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMdiaHdlr. It has the same Track-then-Movie parameter order as
		/// createMdia.
		/// </summary>
		static IntPtr id_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMdiaHdlr' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.Register ("createMdiaHdlr", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdiaHdlr (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Resolved once against class_ref.
			if (id_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "createMdiaHdlr", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the track, the first argument.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Local reference for the movie, the second argument.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// Both references are released in finally.
			try {
				// Two stack slots.
				JValue* __args = stackalloc JValue [2];
				// Track in slot 0.
				__args [0] = new JValue (native_track);
				// Movie in slot 1.
				__args [1] = new JValue (native_movie);
				// Exact-type instances dispatch virtually. Subclasses call the Java base
				// nonvirtually.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMdiaHdlr_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMdiaHdlr", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMfhd callback.
		/// </summary>
		static Delegate cb_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMfhd's Register attribute.
		/// </summary>
		static Delegate GetCreateMfhd_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			// The delegate has the long, long, object, int shape of the "(JJL...Track;I)"
			// descriptor.
			if (cb_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr, int, IntPtr>) n_CreateMfhd_JJLcom_googlecode_mp4parser_authoring_Track_I);
			// Returns the cached delegate.
			return cb_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Java-to-managed bridge for createMfhd. The last int parameter is named sequenceNumber
		/// here, where createMdat calls it i.
		/// </summary>
		static IntPtr n_CreateMfhd_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the track needs a wrapper.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// All four values are forwarded unchanged, and the IBox result is returned as a new
			// local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMfhd (startSample, endSample, track, sequenceNumber));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMfhd. Its descriptor is the same as createMdat's.
		/// </summary>
		static IntPtr id_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMfhd' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("createMfhd", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;", "GetCreateMfhd_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMfhd (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack track, int sequenceNumber)
		{
			// Looked up once.
			if (id_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_I == IntPtr.Zero)
				id_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_I = JNIEnv.GetMethodID (class_ref, "createMfhd", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;");
			// The track is the only argument that needs a JNI reference.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The track reference is freed in finally.
			try {
				// Four stack slots.
				JValue* __args = stackalloc JValue [4];
				// startSample in slot 0.
				__args [0] = new JValue (startSample);
				// endSample in slot 1.
				__args [1] = new JValue (endSample);
				// The track in slot 2.
				__args [2] = new JValue (native_track);
				// sequenceNumber in slot 3, matching the trailing I.
				__args [3] = new JValue (sequenceNumber);
				// The same virtual or nonvirtual choice as the other wrappers.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMfhd_JJLcom_googlecode_mp4parser_authoring_Track_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMfhd", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the track reference needs releasing.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMfra callback.
		/// </summary>
		static Delegate cb_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMfra's Register attribute.
		/// </summary>
		static Delegate GetCreateMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_Handler ()
		{
			// The delegate takes a movie reference and an IsoFile reference, and returns a Box
			// reference.
			if (cb_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_ == null)
				cb_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_);
			// Returns the cached delegate.
			return cb_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_;
		}

		/// <summary>
		/// Java-to-managed bridge for createMfra. Its second parameter is an IsoFile rather than a
		/// track.
		/// </summary>
		static IntPtr n_CreateMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_isoFile)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The IsoFile is wrapped as the managed IsoFile type, also without ownership.
			global::Com.Coremedia.Iso.IsoFile isoFile = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (native_isoFile, JniHandleOwnership.DoNotTransfer);
			// The result is sent back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMfra (movie, isoFile));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMfra, whose descriptor takes Movie then IsoFile.
		/// </summary>
		static IntPtr id_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMfra' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.coremedia.iso.IsoFile']]"
		[global::Android.Runtime.Register ("createMfra", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/coremedia/iso/IsoFile;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMfra (global::Com.Googlecode.Mp4parser.Authoring.Movie movie, global::Com.Coremedia.Iso.IsoFile isoFile)
		{
			// Resolved once.
			if (id_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_ == IntPtr.Zero)
				id_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_ = JNIEnv.GetMethodID (class_ref, "createMfra", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/coremedia/iso/IsoFile;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Local reference for the IsoFile.
			IntPtr native_isoFile = JNIEnv.ToLocalJniHandle (isoFile);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// Both references are released in finally.
			try {
				// Two stack slots.
				JValue* __args = stackalloc JValue [2];
				// Movie in slot 0.
				__args [0] = new JValue (native_movie);
				// IsoFile in slot 1.
				__args [1] = new JValue (native_isoFile);
				// Virtual for an exact-type instance, nonvirtual for a subclass.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMfra_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_coremedia_iso_IsoFile_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMfra", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/coremedia/iso/IsoFile;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
				// Releases the IsoFile reference.
				JNIEnv.DeleteLocalRef (native_isoFile);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMinf callback.
		/// </summary>
		static Delegate cb_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMinf's Register attribute.
		/// </summary>
		static Delegate GetCreateMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// The delegate takes track and movie references.
			if (cb_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_);
			// Returns the cached delegate.
			return cb_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for createMinf, with track first and movie second.
		/// </summary>
		static IntPtr n_CreateMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The result is returned to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMinf (track, movie));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMinf, whose descriptor takes Track then Movie.
		/// </summary>
		static IntPtr id_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMinf' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.Register ("createMinf", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMinf (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Looked up once.
			if (id_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "createMinf", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Local reference for the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// Both references are released in finally.
			try {
				// Two stack slots.
				JValue* __args = stackalloc JValue [2];
				// Track in slot 0, as the descriptor requires.
				__args [0] = new JValue (native_track);
				// Movie in slot 1.
				__args [1] = new JValue (native_movie);
				// Dispatch is chosen by the exact runtime type.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMinf_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMinf", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMoof callback.
		/// </summary>
		static Delegate cb_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMoof's Register attribute.
		/// </summary>
		static Delegate GetCreateMoof_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			// The delegate has the long, long, object, int parameter shape.
			if (cb_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr, int, IntPtr>) n_CreateMoof_JJLcom_googlecode_mp4parser_authoring_Track_I);
			// Returns the cached delegate.
			return cb_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Java-to-managed bridge for createMoof. The sample range and sequence number pass through
		/// as primitives.
		/// </summary>
		static IntPtr n_CreateMoof_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the track is wrapped.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The override's box is returned as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMoof (startSample, endSample, track, sequenceNumber));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMoof, with the same descriptor shape as createMdat and createMfhd.
		/// </summary>
		static IntPtr id_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMoof' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("createMoof", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;", "GetCreateMoof_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMoof (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack track, int sequenceNumber)
		{
			// Resolved once.
			if (id_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I == IntPtr.Zero)
				id_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I = JNIEnv.GetMethodID (class_ref, "createMoof", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;");
			// The track's local reference is the only one this call creates.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The track reference is released in finally.
			try {
				// Four stack slots.
				JValue* __args = stackalloc JValue [4];
				// startSample goes first.
				__args [0] = new JValue (startSample);
				// endSample goes second.
				__args [1] = new JValue (endSample);
				// The track goes third.
				__args [2] = new JValue (native_track);
				// sequenceNumber goes last.
				__args [3] = new JValue (sequenceNumber);
				// Virtual or nonvirtual, depending on whether this is a subclass instance.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMoof_JJLcom_googlecode_mp4parser_authoring_Track_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMoof", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMoofMdat callback.
		/// </summary>
		static Delegate cb_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMoofMdat's Register attribute.
		/// </summary>
		static Delegate GetCreateMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// The delegate takes a movie reference and returns a reference to a Java List.
			if (cb_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_);
			// Returns the cached delegate.
			return cb_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for createMoofMdat. It returns a list rather than a single box.
		/// </summary>
		static IntPtr n_CreateMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// JavaList<IBox>.ToLocalJniHandle turns the managed list into a local reference to a
			// Java List for the caller.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.CreateMoofMdat (movie));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMoofMdat, whose descriptor returns java.util.List.
		/// </summary>
		static IntPtr id_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMoofMdat' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.Register ("createMoofMdat", "(Lcom/googlecode/mp4parser/authoring/Movie;)Ljava/util/List;", "GetCreateMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> CreateMoofMdat (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Resolved once.
			if (id_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "createMoofMdat", "(Lcom/googlecode/mp4parser/authoring/Movie;)Ljava/util/List;");
			// Local reference for the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Typed as a list of IBox because the Java List comes back wrapped by JavaList<IBox>.
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> __ret;
			// The movie reference is released in finally.
			try {
				// One stack slot.
				JValue* __args = stackalloc JValue [1];
				// Movie in slot 0.
				__args [0] = new JValue (native_movie);
				// JavaList<IBox>.FromJniHandle with TransferLocalRef takes ownership of the
				// returned List reference. Dispatch follows the usual exact-type check.
				if (GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_createMoofMdat_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMoofMdat", "(Lcom/googlecode/mp4parser/authoring/Movie;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
			}
			// Returns the wrapped list.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMoov callback.
		/// </summary>
		static Delegate cb_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMoov's Register attribute.
		/// </summary>
		static Delegate GetCreateMoov_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// The delegate takes a movie reference and returns a Box reference.
			if (cb_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMoov_Lcom_googlecode_mp4parser_authoring_Movie_);
			// Returns the cached delegate.
			return cb_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for createMoov.
		/// </summary>
		static IntPtr n_CreateMoov_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMoov (movie));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMoov.
		/// </summary>
		static IntPtr id_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMoov' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.Register ("createMoov", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMoov_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMoov (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Resolved once.
			if (id_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "createMoov", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The movie reference is released in finally.
			try {
				// One stack slot.
				JValue* __args = stackalloc JValue [1];
				// Movie in slot 0.
				__args [0] = new JValue (native_movie);
				// Exact-type instances call virtually. Subclasses call the base Java code
				// nonvirtually.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMoov_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMoov", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMvex callback.
		/// </summary>
		static Delegate cb_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMvex's Register attribute.
		/// </summary>
		static Delegate GetCreateMvex_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// The delegate takes a movie reference and returns a Box reference.
			if (cb_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMvex_Lcom_googlecode_mp4parser_authoring_Movie_);
			// Returns the cached delegate.
			return cb_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for createMvex.
		/// </summary>
		static IntPtr n_CreateMvex_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMvex (movie));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMvex.
		/// </summary>
		static IntPtr id_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMvex' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.Register ("createMvex", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMvex_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMvex (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Resolved once.
			if (id_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "createMvex", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The movie reference is released in finally.
			try {
				// One stack slot.
				JValue* __args = stackalloc JValue [1];
				// Movie in slot 0.
				__args [0] = new JValue (native_movie);
				// The usual virtual or nonvirtual choice.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMvex_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMvex", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createMvhd callback.
		/// </summary>
		static Delegate cb_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateMvhd's Register attribute.
		/// </summary>
		static Delegate GetCreateMvhd_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// The delegate takes a movie reference and returns a Box reference.
			if (cb_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMvhd_Lcom_googlecode_mp4parser_authoring_Movie_);
			// Returns the cached delegate.
			return cb_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for createMvhd.
		/// </summary>
		static IntPtr n_CreateMvhd_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMvhd (movie));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createMvhd.
		/// </summary>
		static IntPtr id_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createMvhd' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.Register ("createMvhd", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMvhd_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMvhd (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Resolved once.
			if (id_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "createMvhd", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The movie reference is released in finally.
			try {
				// One stack slot.
				JValue* __args = stackalloc JValue [1];
				// Movie in slot 0.
				__args [0] = new JValue (native_movie);
				// Dispatch is chosen by the exact runtime type.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMvhd_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMvhd", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createStbl callback.
		/// </summary>
		static Delegate cb_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateStbl's Register attribute.
		/// </summary>
		static Delegate GetCreateStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			// The delegate takes movie and track references.
			if (cb_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_);
			// Returns the cached delegate.
			return cb_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Java-to-managed bridge for createStbl, with movie first and track second.
		/// </summary>
		static IntPtr n_CreateStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_track)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateStbl (movie, track));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createStbl, whose descriptor takes Movie then Track.
		/// </summary>
		static IntPtr id_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createStbl' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.Register ("createStbl", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;", "GetCreateStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateStbl (global::Com.Googlecode.Mp4parser.Authoring.Movie movie, global::Com.Googlecode.Mp4parser.Authoring.ITrack track)
		{
			// Resolved once.
			if (id_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "createStbl", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Local reference for the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// Both references are released in finally.
			try {
				// Two stack slots.
				JValue* __args = stackalloc JValue [2];
				// Movie in slot 0.
				__args [0] = new JValue (native_movie);
				// Track in slot 1.
				__args [1] = new JValue (native_track);
				// Virtual for an exact-type instance, nonvirtual for a subclass.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createStbl_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createStbl", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createTfhd callback.
		/// </summary>
		static Delegate cb_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateTfhd's Register attribute.
		/// </summary>
		static Delegate GetCreateTfhd_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			// The delegate has the long, long, object, int parameter shape.
			if (cb_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr, int, IntPtr>) n_CreateTfhd_JJLcom_googlecode_mp4parser_authoring_Track_I);
			// Returns the cached delegate.
			return cb_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Java-to-managed bridge for createTfhd.
		/// </summary>
		static IntPtr n_CreateTfhd_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the track is wrapped.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTfhd (startSample, endSample, track, sequenceNumber));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createTfhd, whose descriptor takes long, long, Track, int.
		/// </summary>
		static IntPtr id_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTfhd' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("createTfhd", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;", "GetCreateTfhd_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTfhd (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack track, int sequenceNumber)
		{
			// Resolved once.
			if (id_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_I == IntPtr.Zero)
				id_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_I = JNIEnv.GetMethodID (class_ref, "createTfhd", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;");
			// The only argument that needs a reference is the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The track reference is released in finally.
			try {
				// Four stack slots.
				JValue* __args = stackalloc JValue [4];
				// startSample first.
				__args [0] = new JValue (startSample);
				// endSample second.
				__args [1] = new JValue (endSample);
				// The track third.
				__args [2] = new JValue (native_track);
				// sequenceNumber fourth.
				__args [3] = new JValue (sequenceNumber);
				// Dispatch follows the exact-type check.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createTfhd_JJLcom_googlecode_mp4parser_authoring_Track_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTfhd", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createTfra callback.
		/// </summary>
		static Delegate cb_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateTfra's Register attribute.
		/// </summary>
		static Delegate GetCreateTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_Handler ()
		{
			// The delegate takes a track reference and an IsoFile reference.
			if (cb_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_ == null)
				cb_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_);
			// Returns the cached delegate.
			return cb_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_;
		}

		/// <summary>
		/// Java-to-managed bridge for createTfra, with track first and IsoFile second.
		/// </summary>
		static IntPtr n_CreateTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_isoFile)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The IsoFile is wrapped without ownership.
			global::Com.Coremedia.Iso.IsoFile isoFile = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IsoFile> (native_isoFile, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTfra (track, isoFile));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createTfra, whose descriptor takes Track then IsoFile.
		/// </summary>
		static IntPtr id_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTfra' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.coremedia.iso.IsoFile']]"
		[global::Android.Runtime.Register ("createTfra", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/IsoFile;)Lcom/coremedia/iso/boxes/Box;", "GetCreateTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTfra (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Coremedia.Iso.IsoFile isoFile)
		{
			// Resolved once.
			if (id_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_ == IntPtr.Zero)
				id_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_ = JNIEnv.GetMethodID (class_ref, "createTfra", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/IsoFile;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Local reference for the IsoFile.
			IntPtr native_isoFile = JNIEnv.ToLocalJniHandle (isoFile);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// Both references are released in finally.
			try {
				// Two stack slots.
				JValue* __args = stackalloc JValue [2];
				// Track in slot 0.
				__args [0] = new JValue (native_track);
				// IsoFile in slot 1.
				__args [1] = new JValue (native_isoFile);
				// Virtual for an exact-type instance, nonvirtual for a subclass.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createTfra_Lcom_googlecode_mp4parser_authoring_Track_Lcom_coremedia_iso_IsoFile_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTfra", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/coremedia/iso/IsoFile;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
				// Releases the IsoFile reference.
				JNIEnv.DeleteLocalRef (native_isoFile);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createTkhd callback.
		/// </summary>
		static Delegate cb_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateTkhd's Register attribute.
		/// </summary>
		static Delegate GetCreateTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			// The delegate takes movie and track references.
			if (cb_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_);
			// Returns the cached delegate.
			return cb_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Java-to-managed bridge for createTkhd, with movie first and track second.
		/// </summary>
		static IntPtr n_CreateTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_track)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTkhd (movie, track));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createTkhd, whose descriptor takes Movie then Track.
		/// </summary>
		static IntPtr id_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTkhd' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.Register ("createTkhd", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;", "GetCreateTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTkhd (global::Com.Googlecode.Mp4parser.Authoring.Movie movie, global::Com.Googlecode.Mp4parser.Authoring.ITrack track)
		{
			// Resolved once.
			if (id_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "createTkhd", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Local reference for the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// Both references are released in finally.
			try {
				// Two stack slots.
				JValue* __args = stackalloc JValue [2];
				// Movie in slot 0.
				__args [0] = new JValue (native_movie);
				// Track in slot 1.
				__args [1] = new JValue (native_track);
				// Dispatch is chosen by the exact runtime type.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createTkhd_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTkhd", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createTraf callback.
		/// </summary>
		static Delegate cb_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateTraf's Register attribute.
		/// </summary>
		static Delegate GetCreateTraf_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			// The delegate has the long, long, object, int parameter shape.
			if (cb_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr, int, IntPtr>) n_CreateTraf_JJLcom_googlecode_mp4parser_authoring_Track_I);
			// Returns the cached delegate.
			return cb_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Java-to-managed bridge for createTraf.
		/// </summary>
		static IntPtr n_CreateTraf_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the track is wrapped.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTraf (startSample, endSample, track, sequenceNumber));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createTraf, whose descriptor takes long, long, Track, int.
		/// </summary>
		static IntPtr id_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTraf' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("createTraf", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;", "GetCreateTraf_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTraf (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack track, int sequenceNumber)
		{
			// Resolved once.
			if (id_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_I == IntPtr.Zero)
				id_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_I = JNIEnv.GetMethodID (class_ref, "createTraf", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;");
			// The track's local reference is the only one this call creates.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// The track reference is released in finally.
			try {
				// Four stack slots.
				JValue* __args = stackalloc JValue [4];
				// startSample first.
				__args [0] = new JValue (startSample);
				// endSample second.
				__args [1] = new JValue (endSample);
				// The track third.
				__args [2] = new JValue (native_track);
				// sequenceNumber fourth.
				__args [3] = new JValue (sequenceNumber);
				// Virtual or nonvirtual, depending on whether this is a subclass instance.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createTraf_JJLcom_googlecode_mp4parser_authoring_Track_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTraf", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createTrak callback.
		/// </summary>
		static Delegate cb_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateTrak's Register attribute.
		/// </summary>
		static Delegate GetCreateTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// The delegate takes track and movie references.
			if (cb_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_);
			// Returns the cached delegate.
			return cb_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		/// <summary>
		/// Java-to-managed bridge for createTrak, with track first and movie second.
		/// </summary>
		static IntPtr n_CreateTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track, IntPtr native_movie)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTrak (track, movie));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createTrak, whose descriptor takes Track then Movie.
		/// </summary>
		static IntPtr id_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTrak' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Movie']]"
		[global::Android.Runtime.Register ("createTrak", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;", "GetCreateTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTrak (global::Com.Googlecode.Mp4parser.Authoring.ITrack track, global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			// Resolved once.
			if (id_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "createTrak", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Local reference for the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// Both references are released in finally.
			try {
				// Two stack slots.
				JValue* __args = stackalloc JValue [2];
				// Track in slot 0, as the descriptor requires.
				__args [0] = new JValue (native_track);
				// Movie in slot 1.
				__args [1] = new JValue (native_movie);
				// Dispatch follows the exact-type check.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createTrak_Lcom_googlecode_mp4parser_authoring_Track_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTrak", "(Lcom/googlecode/mp4parser/authoring/Track;Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createTrex callback.
		/// </summary>
		static Delegate cb_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateTrex's Register attribute.
		/// </summary>
		static Delegate GetCreateTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			// The delegate takes movie and track references.
			if (cb_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_);
			// Returns the cached delegate.
			return cb_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Java-to-managed bridge for createTrex, with movie first and track second.
		/// </summary>
		static IntPtr n_CreateTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_movie, IntPtr native_track)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The movie is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Movie movie = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (native_movie, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The result goes back as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTrex (movie, track));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createTrex, whose descriptor takes Movie then Track.
		/// </summary>
		static IntPtr id_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTrex' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.Register ("createTrex", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;", "GetCreateTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTrex (global::Com.Googlecode.Mp4parser.Authoring.Movie movie, global::Com.Googlecode.Mp4parser.Authoring.ITrack track)
		{
			// Resolved once.
			if (id_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "createTrex", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;");
			// Local reference for the movie.
			IntPtr native_movie = JNIEnv.ToLocalJniHandle (movie);
			// Local reference for the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the result until after the cleanup.
			global::Com.Coremedia.Iso.Boxes.IBox __ret;
			// Both references are released in finally.
			try {
				// Two stack slots.
				JValue* __args = stackalloc JValue [2];
				// Movie in slot 0.
				__args [0] = new JValue (native_movie);
				// Track in slot 1.
				__args [1] = new JValue (native_track);
				// Virtual for an exact-type instance, nonvirtual for a subclass.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createTrex_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTrex", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Lcom/coremedia/iso/boxes/Box;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the movie reference.
				JNIEnv.DeleteLocalRef (native_movie);
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped box.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the createTruns callback.
		/// </summary>
		static Delegate cb_createTruns_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in CreateTruns's Register attribute.
		/// </summary>
		static Delegate GetCreateTruns_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			// The delegate has the long, long, object, int parameter shape and returns a List
			// reference.
			if (cb_createTruns_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_createTruns_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr, int, IntPtr>) n_CreateTruns_JJLcom_googlecode_mp4parser_authoring_Track_I);
			// Returns the cached delegate.
			return cb_createTruns_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Java-to-managed bridge for createTruns. It returns a list of boxes rather than one box.
		/// </summary>
		static IntPtr n_CreateTruns_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the track is wrapped.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The managed list becomes a local reference to a Java List through JavaList<IBox>.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.CreateTruns (startSample, endSample, track, sequenceNumber));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of createTruns, whose descriptor returns java.util.List.
		/// </summary>
		static IntPtr id_createTruns_JJLcom_googlecode_mp4parser_authoring_Track_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='createTruns' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("createTruns", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Ljava/util/List;", "GetCreateTruns_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> CreateTruns (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack track, int sequenceNumber)
		{
			// Resolved once.
			if (id_createTruns_JJLcom_googlecode_mp4parser_authoring_Track_I == IntPtr.Zero)
				id_createTruns_JJLcom_googlecode_mp4parser_authoring_Track_I = JNIEnv.GetMethodID (class_ref, "createTruns", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Ljava/util/List;");
			// Local reference for the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Typed as a list of IBox because the Java List comes back wrapped by JavaList<IBox>.
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> __ret;
			// The track reference is released in finally.
			try {
				// Four stack slots.
				JValue* __args = stackalloc JValue [4];
				// startSample first.
				__args [0] = new JValue (startSample);
				// endSample second.
				__args [1] = new JValue (endSample);
				// The track third.
				__args [2] = new JValue (native_track);
				// sequenceNumber fourth.
				__args [3] = new JValue (sequenceNumber);
				// The returned List reference is handed to the JavaList wrapper with
				// TransferLocalRef. Dispatch follows the usual exact-type check.
				if (GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_createTruns_JJLcom_googlecode_mp4parser_authoring_Track_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTruns", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped list.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the getDuration callback.
		/// </summary>
		static Delegate cb_getDuration_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetDuration's Register attribute.
		/// </summary>
		static Delegate GetGetDuration_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			// The delegate returns a long directly, since the descriptor's J result is a primitive
			// and needs no reference conversion.
			if (cb_getDuration_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_getDuration_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_GetDuration_Lcom_googlecode_mp4parser_authoring_Track_);
			// Returns the cached delegate.
			return cb_getDuration_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Java-to-managed bridge for getDuration. Its result is a primitive long passed straight
		/// back.
		/// </summary>
		static long n_GetDuration_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped without ownership.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// No JNI conversion is needed for a long result.
			long __ret = __this.GetDuration (track);
			// Returns the value to Java as is.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getDuration, whose descriptor takes a Track and returns J (long).
		/// </summary>
		static IntPtr id_getDuration_Lcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='getDuration' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.Register ("getDuration", "(Lcom/googlecode/mp4parser/authoring/Track;)J", "GetGetDuration_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		protected virtual unsafe long GetDuration (global::Com.Googlecode.Mp4parser.Authoring.ITrack track)
		{
			// Resolved once.
			if (id_getDuration_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_getDuration_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "getDuration", "(Lcom/googlecode/mp4parser/authoring/Track;)J");
			// Local reference for the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the primitive result, so no wrapper or ownership transfer is involved.
			long __ret;
			// The track reference is released in finally.
			try {
				// One stack slot.
				JValue* __args = stackalloc JValue [1];
				// Track in slot 0.
				__args [0] = new JValue (native_track);
				// The long-returning JNI calls are used here, virtual or nonvirtual by the same
				// exact-type rule.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallLongMethod  (Handle, id_getDuration_Lcom_googlecode_mp4parser_authoring_Track_, __args);
				else
					__ret = JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "(Lcom/googlecode/mp4parser/authoring/Track;)J"), __args);
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the duration value.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the getSampleSizes callback.
		/// </summary>
		static Delegate cb_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetSampleSizes's Register attribute.
		/// </summary>
		static Delegate GetGetSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			// The delegate has the long, long, object, int parameter shape and returns an array
			// reference.
			if (cb_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr, int, IntPtr>) n_GetSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I);
			// Returns the cached delegate.
			return cb_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Java-to-managed bridge for getSampleSizes. The managed long[] result must become a Java
		/// long array.
		/// </summary>
		static IntPtr n_GetSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the track is wrapped.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray builds a Java array from the managed long[] and returns a reference
			// to it for the caller.
			IntPtr __ret = JNIEnv.NewArray (__this.GetSampleSizes (startSample, endSample, track, sequenceNumber));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getSampleSizes, whose descriptor returns [J, a Java long array.
		/// </summary>
		static IntPtr id_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='getSampleSizes' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("getSampleSizes", "(JJLcom/googlecode/mp4parser/authoring/Track;I)[J", "GetGetSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe long[] GetSampleSizes (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack track, int sequenceNumber)
		{
			// Resolved once.
			if (id_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I == IntPtr.Zero)
				id_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I = JNIEnv.GetMethodID (class_ref, "getSampleSizes", "(JJLcom/googlecode/mp4parser/authoring/Track;I)[J");
			// Local reference for the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Holds the managed array converted from the Java result.
			long[] __ret;
			// The track reference is released in finally.
			try {
				// Four stack slots.
				JValue* __args = stackalloc JValue [4];
				// startSample first.
				__args [0] = new JValue (startSample);
				// endSample second.
				__args [1] = new JValue (endSample);
				// The track third.
				__args [2] = new JValue (native_track);
				// sequenceNumber fourth.
				__args [3] = new JValue (sequenceNumber);
				// JNIEnv.GetArray converts the returned Java array into a managed array of element
				// type long, and TransferLocalRef lets it dispose the array reference. The cast to
				// long[] relies on that element type.
				if (GetType () == ThresholdType)
					__ret = (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleSizes_JJLcom_googlecode_mp4parser_authoring_Track_I, __args), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					__ret = (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleSizes", "(JJLcom/googlecode/mp4parser/authoring/Track;I)[J"), __args), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the converted array.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the getSamples callback.
		/// </summary>
		static Delegate cb_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetSamples's Register attribute.
		/// </summary>
		static Delegate GetGetSamples_JJLcom_googlecode_mp4parser_authoring_Track_IHandler ()
		{
			// The delegate has the long, long, object, int parameter shape and returns a List
			// reference.
			if (cb_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_I == null)
				cb_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr, int, IntPtr>) n_GetSamples_JJLcom_googlecode_mp4parser_authoring_Track_I);
			// Returns the cached delegate.
			return cb_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_I;
		}

		/// <summary>
		/// Java-to-managed bridge for getSamples. It returns a list of ByteBuffer objects.
		/// </summary>
		static IntPtr n_GetSamples_JJLcom_googlecode_mp4parser_authoring_Track_I (IntPtr jnienv, IntPtr native__this, long startSample, long endSample, IntPtr native_track, int sequenceNumber)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the track is wrapped.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			// The managed list is turned into a local reference to a Java List through
			// JavaList<ByteBuffer>.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (__this.GetSamples (startSample, endSample, track, sequenceNumber));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of getSamples, whose descriptor returns java.util.List.
		/// </summary>
		static IntPtr id_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='getSamples' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("getSamples", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Ljava/util/List;", "GetGetSamples_JJLcom_googlecode_mp4parser_authoring_Track_IHandler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> GetSamples (long startSample, long endSample, global::Com.Googlecode.Mp4parser.Authoring.ITrack track, int sequenceNumber)
		{
			// Resolved once.
			if (id_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_I == IntPtr.Zero)
				id_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_I = JNIEnv.GetMethodID (class_ref, "getSamples", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Ljava/util/List;");
			// Local reference for the track.
			IntPtr native_track = JNIEnv.ToLocalJniHandle (track);
			// Typed as a list of ByteBuffer because the Java List comes back wrapped by
			// JavaList<ByteBuffer>.
			global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> __ret;
			// The track reference is released in finally.
			try {
				// Four stack slots.
				JValue* __args = stackalloc JValue [4];
				// startSample first.
				__args [0] = new JValue (startSample);
				// endSample second.
				__args [1] = new JValue (endSample);
				// The track third.
				__args [2] = new JValue (native_track);
				// sequenceNumber fourth.
				__args [3] = new JValue (sequenceNumber);
				// The returned List reference is handed to JavaList<ByteBuffer> with
				// TransferLocalRef. Dispatch follows the usual exact-type check.
				if (GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples_JJLcom_googlecode_mp4parser_authoring_Track_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "(JJLcom/googlecode/mp4parser/authoring/Track;I)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the track reference.
				JNIEnv.DeleteLocalRef (native_track);
			}
			// Returns the wrapped list.
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the setIntersectionFinder callback.
		/// </summary>
		static Delegate cb_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_;
#pragma warning disable 0169
		/// <summary>
		/// Named in SetIntersectionFinder's Register attribute.
		/// </summary>
		static Delegate GetSetIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_Handler ()
		{
			// An Action delegate is used because the Java method returns void, as the trailing V
			// in its descriptor shows.
			if (cb_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_ == null)
				cb_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_);
			// Returns the cached delegate.
			return cb_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_;
		}

		/// <summary>
		/// Java-to-managed bridge for setIntersectionFinder. It returns nothing to Java.
		/// </summary>
		static void n_SetIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intersectionFinder)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming finder is wrapped as IFragmentIntersectionFinder without taking
			// ownership.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder intersectionFinder = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder> (native_intersectionFinder, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed override. There is no result to convert.
			__this.SetIntersectionFinder (intersectionFinder);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of setIntersectionFinder.
		/// </summary>
		static IntPtr id_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='setIntersectionFinder' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.builder.FragmentIntersectionFinder']]"
		[global::Android.Runtime.Register ("setIntersectionFinder", "(Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;)V", "GetSetIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_Handler")]
		public virtual unsafe void SetIntersectionFinder (global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmentIntersectionFinder intersectionFinder)
		{
			// Resolved once.
			if (id_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_ == IntPtr.Zero)
				id_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_ = JNIEnv.GetMethodID (class_ref, "setIntersectionFinder", "(Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;)V");
			// Local reference for the finder argument.
			IntPtr native_intersectionFinder = JNIEnv.ToLocalJniHandle (intersectionFinder);
			// The finder reference is released in finally.
			try {
				// One stack slot.
				JValue* __args = stackalloc JValue [1];
				// The finder in slot 0.
				__args [0] = new JValue (native_intersectionFinder);
				// Void JNI calls are used here, virtual for an exact-type instance and nonvirtual
				// on ThresholdClass for a subclass. This goes through the Java method, unlike the
				// IntersectionFinder property setter, which writes the field directly.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setIntersectionFinder_Lcom_googlecode_mp4parser_authoring_builder_FragmentIntersectionFinder_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIntersectionFinder", "(Lcom/googlecode/mp4parser/authoring/builder/FragmentIntersectionFinder;)V"), __args);
			} finally {
				// Releases the finder's local reference once the Java call returns or throws.
				JNIEnv.DeleteLocalRef (native_intersectionFinder);
			}
		}

		/// <summary>
		/// Cached delegate for the sortTracksInSequence callback.
		/// </summary>
		static Delegate cb_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Named in SortTracksInSequence's Register attribute.
		/// </summary>
		static Delegate GetSortTracksInSequence_Ljava_util_List_ILjava_util_Map_Handler ()
		{
			// The delegate takes a List reference, an int and a Map reference, and returns a List
			// reference.
			if (cb_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_ == null)
				cb_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_SortTracksInSequence_Ljava_util_List_ILjava_util_Map_);
			// Returns the cached delegate.
			return cb_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed bridge for sortTracksInSequence. The incoming list and map are wrapped
		/// as managed collections before the override is called.
		/// </summary>
		static IntPtr n_SortTracksInSequence_Ljava_util_List_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracks, int cycle, IntPtr native_intersectionMap)
		{
			// Borrowed this-reference.
			global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.FragmentedMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<ITrack>.FromJniHandle with DoNotTransfer wraps the caller's List without
			// taking over its reference.
			global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ITrack> tracks = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.FromJniHandle (native_tracks, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary wraps the caller's Map, which maps each track to a long[], again
			// without ownership.
			global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, long[]> intersectionMap = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, long[]>.FromJniHandle (native_intersectionMap, JniHandleOwnership.DoNotTransfer);
			// The override's list is returned to Java as a new local reference to a Java List.
			IntPtr __ret = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.ToLocalJniHandle (__this.SortTracksInSequence (tracks, cycle, intersectionMap));
			// Returns that reference to the Java caller.
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of sortTracksInSequence, whose descriptor takes List, int and Map and returns
		/// a List.
		/// </summary>
		static IntPtr id_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='FragmentedMp4Builder']/method[@name='sortTracksInSequence' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;com.googlecode.mp4parser.authoring.Track&gt;'] and parameter[2][@type='int'] and parameter[3][@type='java.util.Map&lt;com.googlecode.mp4parser.authoring.Track, long[]&gt;']]"
		[global::Android.Runtime.Register ("sortTracksInSequence", "(Ljava/util/List;ILjava/util/Map;)Ljava/util/List;", "GetSortTracksInSequence_Ljava_util_List_ILjava_util_Map_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ITrack> SortTracksInSequence (global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ITrack> tracks, int cycle, global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, long[]> intersectionMap)
		{
			// Resolved once.
			if (id_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_ == IntPtr.Zero)
				id_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "sortTracksInSequence", "(Ljava/util/List;ILjava/util/Map;)Ljava/util/List;");
			// Gets a local JNI reference to a Java List for the managed tracks list, to pass
			// across.
			IntPtr native_tracks = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.ToLocalJniHandle (tracks);
			// Gets a local JNI reference to a Java Map for the intersection map in the same way.
			IntPtr native_intersectionMap = global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Authoring.ITrack, long[]>.ToLocalJniHandle (intersectionMap);
			// Both collection references are released in finally. Because the method returns from
			// inside the try, the finally runs after the result has been wrapped.
			try {
				// Three stack slots, one for each descriptor parameter.
				JValue* __args = stackalloc JValue [3];
				// The tracks List goes in slot 0.
				__args [0] = new JValue (native_tracks);
				__args [1] = new JValue (cycle);
				// The map goes in slot 2.
				__args [2] = new JValue (native_intersectionMap);
				// The returned List is wrapped with TransferLocalRef and returned straight away.
				// Dispatch is virtual for an exact-type instance and nonvirtual on ThresholdClass
				// for a subclass.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_sortTracksInSequence_Ljava_util_List_ILjava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sortTracksInSequence", "(Ljava/util/List;ILjava/util/Map;)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the tracks list reference.
				JNIEnv.DeleteLocalRef (native_tracks);
				// Releases the map reference.
				JNIEnv.DeleteLocalRef (native_intersectionMap);
			}
		}

	}
}
