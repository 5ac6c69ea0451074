/*
 * Lets .NET code use a Java H.264 sequence parameter set object by forwarding each call and field
 * access over JNI to the Java peer held in Handle. The static Read builds an instance by handing a
 * .NET Stream to the Java read method. Write sends the object back out to a .NET Stream. In both,
 * the stream is wrapped in a temporary Java local reference that is deleted when the call returns.
 * Every property reads or writes the matching Java field directly, so no value is kept on the .NET
 * side and Java code sees a change at once. Method and field IDs are looked up on first use,
 * resolved against class_ref, and cached in static fields shared by all instances.
 */
using System;
using System.IO;
using System.Collections;
using Android.Runtime;


namespace Com.Googlecode.Mp4parser.H264.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']"
	[global::Android.Runtime.Register("com/googlecode/mp4parser/h264/model/SeqParameterSet", DoNotGenerateAcw=true)]
	public class SeqParameterSet : global::Com.Googlecode.Mp4parser.H264.Model.BitstreamElement
	{
		/// <summary>
		/// Global class reference that JNIEnv.FindClass fills in on the first class_ref access;
		/// while it is zero the lookup has not happened yet.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass store the handle, so later calls reuse
				// it instead of searching for the class again; every method and field ID in this
				// class is resolved against this reference.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/h264/model/SeqParameterSet", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType so that Write can tell whether a call may dispatch virtually
		/// or must go straight to this class's Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Write compares this with GetType(); the two are equal only when the instance is exactly
		/// SeqParameterSet and not a .NET subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SeqParameterSet); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the wrapper whether it takes
		/// over the incoming reference, so a caller that passes TransferLocalRef must not delete
		/// that reference itself.
		/// </summary>
		protected SeqParameterSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// ID of the Java no-argument constructor, looked up on the first direct construction and
		/// then shared by all instances.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/constructor[@name='SeqParameterSet' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SeqParameterSet () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java peer already exists, for example when Java created
			// the object and is now binding its .NET wrapper, so a second Java object must not be
			// built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A .NET subclass needs a Java object of its own registered Java type so that Java
				// calls to overridden methods reach the subclass; a plain SeqParameterSet here
				// would bypass those overrides.
				if (GetType () != typeof (SeqParameterSet)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Creation runs in two steps. StartCreateInstance allocates the object and
					// SetHandle binds it to this wrapper, then FinishCreateInstance runs the Java
					// constructor, so a callback made during construction can already find this
					// .NET instance.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact-type path: the constructor ID is looked up once and reused for every later
				// instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The local reference from StartCreateInstance is handed over with
				// TransferLocalRef, so the wrapper owns it from here on.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Invokes the ()V constructor on the object that is already bound to this wrapper.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// ID of the Java static read(InputStream) factory; it is looked up with GetStaticMethodID
		/// because read is static.
		/// </summary>
		static IntPtr id_read_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/method[@name='read' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("read", "(Ljava/io/InputStream;)Lcom/googlecode/mp4parser/h264/model/SeqParameterSet;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet Read (global::System.IO.Stream @is)
		{
			// The JNI signature must match the Java declaration exactly: one InputStream parameter
			// and a SeqParameterSet result. If it does not match, the lookup fails at run time.
			if (id_read_Ljava_io_InputStream_ == IntPtr.Zero)
				id_read_Ljava_io_InputStream_ = JNIEnv.GetStaticMethodID (class_ref, "read", "(Ljava/io/InputStream;)Lcom/googlecode/mp4parser/h264/model/SeqParameterSet;");
			// Presents the .NET Stream to Java as an InputStream through a local reference, which
			// the finally block releases whether the call returns or throws.
			IntPtr native__is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				// One JValue slot on the stack carries the single argument; the stackalloc is why
				// the method is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native__is);
				// The local reference that the Java method returns goes to GetObject with
				// TransferLocalRef, so the returned wrapper owns it and nothing else needs to
				// delete it.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet>(JNIEnv.CallStaticObjectMethod  (class_ref, id_read_Ljava_io_InputStream_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Only the stream's local reference is freed here; the result's reference already
				// belongs to __rm.
				JNIEnv.DeleteLocalRef (native__is);
			}
		}

		/// <summary>
		/// ID of the Java instance method write(OutputStream), used when Write forwards to Java.
		/// </summary>
		static IntPtr id_write_Ljava_io_OutputStream_;
		/// <summary>
		/// The delegate Java calls into when a .NET subclass overrides Write; it sits in a static
		/// field so it is built once and stays reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_write_Ljava_io_OutputStream_;
		/// <summary>
		/// Named in the Register attribute on Write, so the runtime asks this method for the
		/// callback when it registers native methods for a subclass that overrides Write.
		/// </summary>
		static Delegate GetWrite_Ljava_io_OutputStream_Handler ()
		{
			// The delegate is built on the first request and returned unchanged on every later
			// one.
			if (cb_write_Ljava_io_OutputStream_ == null)
				cb_write_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Write_Ljava_io_OutputStream_);
			return cb_write_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Java reaches this entry point when write is called on an object whose .NET wrapper is a
		/// subclass overriding Write. jnienv is the calling thread's JNI environment; the other two
		/// pointers are references owned by the Java caller.
		/// </summary>
		static void n_Write_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			// DoNotTransfer because the references belong to the calling Java frame, so the
			// wrapper must not delete them.
			global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Presents the Java OutputStream as a .NET Stream so the managed override can write
			// with ordinary Stream calls.
			global::System.IO.Stream out_ = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native__out, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so it reaches the subclass override. If that override calls
			// base.Write, the type check in Write sends the call to the Java implementation
			// non-virtually instead of back into this method.
			__this.Write (out_);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/method[@name='write' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("write", "(Ljava/io/OutputStream;)V", "GetWrite_Ljava_io_OutputStream_Handler")]
		public override unsafe void Write (global::System.IO.Stream @out)
		{
			// Resolved against class_ref rather than the runtime class, so the ID names write as
			// this class declares it.
			if (id_write_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_write_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "write", "(Ljava/io/OutputStream;)V");
			// Java needs an OutputStream, so the .NET Stream is wrapped, and the resulting local
			// reference is released in finally.
			IntPtr native__out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native__out);
				// For the exact type, a normal virtual Java call is right. For a subclass, a
				// virtual call would reach the Java override, come back through
				// n_Write_Ljava_io_OutputStream_ and land in the .NET override, which loops
				// without end if that override calls base.Write. The non-virtual call on
				// ThresholdClass runs this class's Java code directly. Example: a subclass MySps
				// has GetType() of MySps, which is not SeqParameterSet, so the else branch runs.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_write_Ljava_io_OutputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write", "(Ljava/io/OutputStream;)V"), __args);
			} finally {
				// Runs even if the Java call throws, so the stream's local reference never
				// outlives the call.
				JNIEnv.DeleteLocalRef (native__out);
			}
		}

		/// <summary>
		/// Field ID shared by both accessors of BitDepthChromaMinus8, looked up on first use; each
		/// property below keeps its own ID in the same way.
		/// </summary>
		static IntPtr bit_depth_chroma_minus8_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='bit_depth_chroma_minus8']"
		[Register ("bit_depth_chroma_minus8")]
		public int BitDepthChromaMinus8 {
			get {
				// The signature "I" says the Java field is a 32-bit int; if it names the wrong
				// type, GetFieldID fails.
				if (bit_depth_chroma_minus8_jfieldId == IntPtr.Zero)
					bit_depth_chroma_minus8_jfieldId = JNIEnv.GetFieldID (class_ref, "bit_depth_chroma_minus8", "I");
				// Reads the live Java value on every access; nothing is cached on the .NET side,
				// so repeated reads each cross JNI.
				return JNIEnv.GetIntField (Handle, bit_depth_chroma_minus8_jfieldId);
			}
			set {
				if (bit_depth_chroma_minus8_jfieldId == IntPtr.Zero)
					bit_depth_chroma_minus8_jfieldId = JNIEnv.GetFieldID (class_ref, "bit_depth_chroma_minus8", "I");
				// Stores the value as given, with no range check or offset added here.
				JNIEnv.SetField (Handle, bit_depth_chroma_minus8_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for the luma bit depth field, kept apart from the chroma one so each accessor
		/// resolves only its own field.
		/// </summary>
		static IntPtr bit_depth_luma_minus8_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='bit_depth_luma_minus8']"
		[Register ("bit_depth_luma_minus8")]
		public int BitDepthLumaMinus8 {
			get {
				if (bit_depth_luma_minus8_jfieldId == IntPtr.Zero)
					bit_depth_luma_minus8_jfieldId = JNIEnv.GetFieldID (class_ref, "bit_depth_luma_minus8", "I");
				// Returns exactly what the Java field holds; no number is added to or taken from
				// the raw value.
				return JNIEnv.GetIntField (Handle, bit_depth_luma_minus8_jfieldId);
			}
			set {
				if (bit_depth_luma_minus8_jfieldId == IntPtr.Zero)
					bit_depth_luma_minus8_jfieldId = JNIEnv.GetFieldID (class_ref, "bit_depth_luma_minus8", "I");
				// A write here is seen at once by Java code that holds the same object.
				JNIEnv.SetField (Handle, bit_depth_luma_minus8_jfieldId, value);
			}
		}

		static IntPtr chroma_format_idc_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='chroma_format_idc']"
		[Register ("chroma_format_idc")]
		public global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat ChromaFormatIdc {
			get {
				if (chroma_format_idc_jfieldId == IntPtr.Zero)
					chroma_format_idc_jfieldId = JNIEnv.GetFieldID (class_ref, "chroma_format_idc", "Lcom/googlecode/mp4parser/h264/model/ChromaFormat;");
				// GetObjectField returns a new local reference to whatever the field currently
				// points at.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, chroma_format_idc_jfieldId);
				// TransferLocalRef gives that reference to the returned wrapper, so it is released
				// with the wrapper and not leaked.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (chroma_format_idc_jfieldId == IntPtr.Zero)
					chroma_format_idc_jfieldId = JNIEnv.GetFieldID (class_ref, "chroma_format_idc", "Lcom/googlecode/mp4parser/h264/model/ChromaFormat;");
				// A local reference to value exists only for the SetField call. The Java field
				// keeps its own reference, so deleting the local one does not clear the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, chroma_format_idc_jfieldId, native_value);
				} finally {
					// Released even if SetField throws, so calling the setter many times in a loop
					// does not pile up local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean fields use the JNI signature Z together with GetBooleanField and SetField; each
		/// of the four constraint flags keeps its own cached ID.
		/// </summary>
		static IntPtr constraint_set_0_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='constraint_set_0_flag']"
		[Register ("constraint_set_0_flag")]
		public bool ConstraintSet0Flag {
			get {
				if (constraint_set_0_flag_jfieldId == IntPtr.Zero)
					constraint_set_0_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "constraint_set_0_flag", "Z");
				// Returns the Java boolean as a .NET bool on every read, with no local copy.
				return JNIEnv.GetBooleanField (Handle, constraint_set_0_flag_jfieldId);
			}
			set {
				if (constraint_set_0_flag_jfieldId == IntPtr.Zero)
					constraint_set_0_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "constraint_set_0_flag", "Z");
				JNIEnv.SetField (Handle, constraint_set_0_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Same boolean pattern as ConstraintSet0Flag, bound to a different Java field name.
		/// </summary>
		static IntPtr constraint_set_1_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='constraint_set_1_flag']"
		[Register ("constraint_set_1_flag")]
		public bool ConstraintSet1Flag {
			get {
				if (constraint_set_1_flag_jfieldId == IntPtr.Zero)
					constraint_set_1_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "constraint_set_1_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, constraint_set_1_flag_jfieldId);
			}
			set {
				if (constraint_set_1_flag_jfieldId == IntPtr.Zero)
					constraint_set_1_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "constraint_set_1_flag", "Z");
				JNIEnv.SetField (Handle, constraint_set_1_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Separate ID for the third constraint flag; mixing up the names in these strings would
		/// silently read another flag.
		/// </summary>
		static IntPtr constraint_set_2_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='constraint_set_2_flag']"
		[Register ("constraint_set_2_flag")]
		public bool ConstraintSet2Flag {
			get {
				if (constraint_set_2_flag_jfieldId == IntPtr.Zero)
					constraint_set_2_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "constraint_set_2_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, constraint_set_2_flag_jfieldId);
			}
			set {
				if (constraint_set_2_flag_jfieldId == IntPtr.Zero)
					constraint_set_2_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "constraint_set_2_flag", "Z");
				JNIEnv.SetField (Handle, constraint_set_2_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for the fourth constraint flag.
		/// </summary>
		static IntPtr constraint_set_3_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='constraint_set_3_flag']"
		[Register ("constraint_set_3_flag")]
		public bool ConstraintSet3Flag {
			get {
				if (constraint_set_3_flag_jfieldId == IntPtr.Zero)
					constraint_set_3_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "constraint_set_3_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, constraint_set_3_flag_jfieldId);
			}
			set {
				if (constraint_set_3_flag_jfieldId == IntPtr.Zero)
					constraint_set_3_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "constraint_set_3_flag", "Z");
				JNIEnv.SetField (Handle, constraint_set_3_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this boolean field; the getter and setter resolve it the same way, so
		/// either may run first.
		/// </summary>
		static IntPtr delta_pic_order_always_zero_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='delta_pic_order_always_zero_flag']"
		[Register ("delta_pic_order_always_zero_flag")]
		public bool DeltaPicOrderAlwaysZeroFlag {
			get {
				if (delta_pic_order_always_zero_flag_jfieldId == IntPtr.Zero)
					delta_pic_order_always_zero_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "delta_pic_order_always_zero_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, delta_pic_order_always_zero_flag_jfieldId);
			}
			set {
				if (delta_pic_order_always_zero_flag_jfieldId == IntPtr.Zero)
					delta_pic_order_always_zero_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "delta_pic_order_always_zero_flag", "Z");
				JNIEnv.SetField (Handle, delta_pic_order_always_zero_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this boolean field, looked up on the first get or set.
		/// </summary>
		static IntPtr direct_8x8_inference_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='direct_8x8_inference_flag']"
		[Register ("direct_8x8_inference_flag")]
		public bool Direct8x8InferenceFlag {
			get {
				if (direct_8x8_inference_flag_jfieldId == IntPtr.Zero)
					direct_8x8_inference_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "direct_8x8_inference_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, direct_8x8_inference_flag_jfieldId);
			}
			set {
				if (direct_8x8_inference_flag_jfieldId == IntPtr.Zero)
					direct_8x8_inference_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "direct_8x8_inference_flag", "Z");
				JNIEnv.SetField (Handle, direct_8x8_inference_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this boolean field; reads and writes always go to the Java object through
		/// Handle.
		/// </summary>
		static IntPtr entropy_coding_mode_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='entropy_coding_mode_flag']"
		[Register ("entropy_coding_mode_flag")]
		public bool EntropyCodingModeFlag {
			get {
				if (entropy_coding_mode_flag_jfieldId == IntPtr.Zero)
					entropy_coding_mode_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "entropy_coding_mode_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, entropy_coding_mode_flag_jfieldId);
			}
			set {
				if (entropy_coding_mode_flag_jfieldId == IntPtr.Zero)
					entropy_coding_mode_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "entropy_coding_mode_flag", "Z");
				JNIEnv.SetField (Handle, entropy_coding_mode_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this boolean field, resolved against class_ref like every other field
		/// here.
		/// </summary>
		static IntPtr field_pic_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='field_pic_flag']"
		[Register ("field_pic_flag")]
		public bool FieldPicFlag {
			get {
				if (field_pic_flag_jfieldId == IntPtr.Zero)
					field_pic_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "field_pic_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, field_pic_flag_jfieldId);
			}
			set {
				if (field_pic_flag_jfieldId == IntPtr.Zero)
					field_pic_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "field_pic_flag", "Z");
				JNIEnv.SetField (Handle, field_pic_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// The first of four crop offsets, each a raw int with its own cached field ID.
		/// </summary>
		static IntPtr frame_crop_bottom_offset_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_crop_bottom_offset']"
		[Register ("frame_crop_bottom_offset")]
		public int FrameCropBottomOffset {
			get {
				if (frame_crop_bottom_offset_jfieldId == IntPtr.Zero)
					frame_crop_bottom_offset_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_crop_bottom_offset", "I");
				return JNIEnv.GetIntField (Handle, frame_crop_bottom_offset_jfieldId);
			}
			set {
				if (frame_crop_bottom_offset_jfieldId == IntPtr.Zero)
					frame_crop_bottom_offset_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_crop_bottom_offset", "I");
				// Any int is accepted and written as is; this setter does not check it against the
				// cropping flag or the picture size.
				JNIEnv.SetField (Handle, frame_crop_bottom_offset_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for the left crop offset.
		/// </summary>
		static IntPtr frame_crop_left_offset_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_crop_left_offset']"
		[Register ("frame_crop_left_offset")]
		public int FrameCropLeftOffset {
			get {
				if (frame_crop_left_offset_jfieldId == IntPtr.Zero)
					frame_crop_left_offset_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_crop_left_offset", "I");
				return JNIEnv.GetIntField (Handle, frame_crop_left_offset_jfieldId);
			}
			set {
				if (frame_crop_left_offset_jfieldId == IntPtr.Zero)
					frame_crop_left_offset_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_crop_left_offset", "I");
				JNIEnv.SetField (Handle, frame_crop_left_offset_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for the right crop offset.
		/// </summary>
		static IntPtr frame_crop_right_offset_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_crop_right_offset']"
		[Register ("frame_crop_right_offset")]
		public int FrameCropRightOffset {
			get {
				if (frame_crop_right_offset_jfieldId == IntPtr.Zero)
					frame_crop_right_offset_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_crop_right_offset", "I");
				return JNIEnv.GetIntField (Handle, frame_crop_right_offset_jfieldId);
			}
			set {
				if (frame_crop_right_offset_jfieldId == IntPtr.Zero)
					frame_crop_right_offset_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_crop_right_offset", "I");
				JNIEnv.SetField (Handle, frame_crop_right_offset_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for the top crop offset.
		/// </summary>
		static IntPtr frame_crop_top_offset_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_crop_top_offset']"
		[Register ("frame_crop_top_offset")]
		public int FrameCropTopOffset {
			get {
				if (frame_crop_top_offset_jfieldId == IntPtr.Zero)
					frame_crop_top_offset_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_crop_top_offset", "I");
				return JNIEnv.GetIntField (Handle, frame_crop_top_offset_jfieldId);
			}
			set {
				if (frame_crop_top_offset_jfieldId == IntPtr.Zero)
					frame_crop_top_offset_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_crop_top_offset", "I");
				JNIEnv.SetField (Handle, frame_crop_top_offset_jfieldId, value);
			}
		}

		/// <summary>
		/// Boolean field read and written independently of the four offsets; setting it does not
		/// change them, and setting them does not change it.
		/// </summary>
		static IntPtr frame_cropping_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_cropping_flag']"
		[Register ("frame_cropping_flag")]
		public bool FrameCroppingFlag {
			get {
				if (frame_cropping_flag_jfieldId == IntPtr.Zero)
					frame_cropping_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_cropping_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, frame_cropping_flag_jfieldId);
			}
			set {
				if (frame_cropping_flag_jfieldId == IntPtr.Zero)
					frame_cropping_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_cropping_flag", "Z");
				JNIEnv.SetField (Handle, frame_cropping_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this boolean field.
		/// </summary>
		static IntPtr frame_mbs_only_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='frame_mbs_only_flag']"
		[Register ("frame_mbs_only_flag")]
		public bool FrameMbsOnlyFlag {
			get {
				if (frame_mbs_only_flag_jfieldId == IntPtr.Zero)
					frame_mbs_only_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_mbs_only_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, frame_mbs_only_flag_jfieldId);
			}
			set {
				if (frame_mbs_only_flag_jfieldId == IntPtr.Zero)
					frame_mbs_only_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "frame_mbs_only_flag", "Z");
				JNIEnv.SetField (Handle, frame_mbs_only_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this boolean field; the long field name must be spelled exactly as in Java
		/// for GetFieldID to find it.
		/// </summary>
		static IntPtr gaps_in_frame_num_value_allowed_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='gaps_in_frame_num_value_allowed_flag']"
		[Register ("gaps_in_frame_num_value_allowed_flag")]
		public bool GapsInFrameNumValueAllowedFlag {
			get {
				if (gaps_in_frame_num_value_allowed_flag_jfieldId == IntPtr.Zero)
					gaps_in_frame_num_value_allowed_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "gaps_in_frame_num_value_allowed_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, gaps_in_frame_num_value_allowed_flag_jfieldId);
			}
			set {
				if (gaps_in_frame_num_value_allowed_flag_jfieldId == IntPtr.Zero)
					gaps_in_frame_num_value_allowed_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "gaps_in_frame_num_value_allowed_flag", "Z");
				JNIEnv.SetField (Handle, gaps_in_frame_num_value_allowed_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Int field with its own cached ID; the raw value is passed through both ways unchanged.
		/// </summary>
		static IntPtr level_idc_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='level_idc']"
		[Register ("level_idc")]
		public int LevelIdc {
			get {
				if (level_idc_jfieldId == IntPtr.Zero)
					level_idc_jfieldId = JNIEnv.GetFieldID (class_ref, "level_idc", "I");
				return JNIEnv.GetIntField (Handle, level_idc_jfieldId);
			}
			set {
				if (level_idc_jfieldId == IntPtr.Zero)
					level_idc_jfieldId = JNIEnv.GetFieldID (class_ref, "level_idc", "I");
				JNIEnv.SetField (Handle, level_idc_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this int field.
		/// </summary>
		static IntPtr log2_max_frame_num_minus4_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='log2_max_frame_num_minus4']"
		[Register ("log2_max_frame_num_minus4")]
		public int Log2MaxFrameNumMinus4 {
			get {
				if (log2_max_frame_num_minus4_jfieldId == IntPtr.Zero)
					log2_max_frame_num_minus4_jfieldId = JNIEnv.GetFieldID (class_ref, "log2_max_frame_num_minus4", "I");
				// Gives back the stored number itself; any value derived from it has to be
				// computed by the caller.
				return JNIEnv.GetIntField (Handle, log2_max_frame_num_minus4_jfieldId);
			}
			set {
				if (log2_max_frame_num_minus4_jfieldId == IntPtr.Zero)
					log2_max_frame_num_minus4_jfieldId = JNIEnv.GetFieldID (class_ref, "log2_max_frame_num_minus4", "I");
				JNIEnv.SetField (Handle, log2_max_frame_num_minus4_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this int field; like the others, it is stored as a raw value.
		/// </summary>
		static IntPtr log2_max_pic_order_cnt_lsb_minus4_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='log2_max_pic_order_cnt_lsb_minus4']"
		[Register ("log2_max_pic_order_cnt_lsb_minus4")]
		public int Log2MaxPicOrderCntLsbMinus4 {
			get {
				if (log2_max_pic_order_cnt_lsb_minus4_jfieldId == IntPtr.Zero)
					log2_max_pic_order_cnt_lsb_minus4_jfieldId = JNIEnv.GetFieldID (class_ref, "log2_max_pic_order_cnt_lsb_minus4", "I");
				return JNIEnv.GetIntField (Handle, log2_max_pic_order_cnt_lsb_minus4_jfieldId);
			}
			set {
				if (log2_max_pic_order_cnt_lsb_minus4_jfieldId == IntPtr.Zero)
					log2_max_pic_order_cnt_lsb_minus4_jfieldId = JNIEnv.GetFieldID (class_ref, "log2_max_pic_order_cnt_lsb_minus4", "I");
				JNIEnv.SetField (Handle, log2_max_pic_order_cnt_lsb_minus4_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this boolean field.
		/// </summary>
		static IntPtr mb_adaptive_frame_field_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='mb_adaptive_frame_field_flag']"
		[Register ("mb_adaptive_frame_field_flag")]
		public bool MbAdaptiveFrameFieldFlag {
			get {
				if (mb_adaptive_frame_field_flag_jfieldId == IntPtr.Zero)
					mb_adaptive_frame_field_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "mb_adaptive_frame_field_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, mb_adaptive_frame_field_flag_jfieldId);
			}
			set {
				if (mb_adaptive_frame_field_flag_jfieldId == IntPtr.Zero)
					mb_adaptive_frame_field_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "mb_adaptive_frame_field_flag", "Z");
				JNIEnv.SetField (Handle, mb_adaptive_frame_field_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this int field.
		/// </summary>
		static IntPtr num_ref_frames_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='num_ref_frames']"
		[Register ("num_ref_frames")]
		public int NumRefFrames {
			get {
				if (num_ref_frames_jfieldId == IntPtr.Zero)
					num_ref_frames_jfieldId = JNIEnv.GetFieldID (class_ref, "num_ref_frames", "I");
				return JNIEnv.GetIntField (Handle, num_ref_frames_jfieldId);
			}
			set {
				if (num_ref_frames_jfieldId == IntPtr.Zero)
					num_ref_frames_jfieldId = JNIEnv.GetFieldID (class_ref, "num_ref_frames", "I");
				JNIEnv.SetField (Handle, num_ref_frames_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this int field; this setter keeps it in no particular relation to the
		/// length of OffsetForRefFrame.
		/// </summary>
		static IntPtr num_ref_frames_in_pic_order_cnt_cycle_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='num_ref_frames_in_pic_order_cnt_cycle']"
		[Register ("num_ref_frames_in_pic_order_cnt_cycle")]
		public int NumRefFramesInPicOrderCntCycle {
			get {
				if (num_ref_frames_in_pic_order_cnt_cycle_jfieldId == IntPtr.Zero)
					num_ref_frames_in_pic_order_cnt_cycle_jfieldId = JNIEnv.GetFieldID (class_ref, "num_ref_frames_in_pic_order_cnt_cycle", "I");
				return JNIEnv.GetIntField (Handle, num_ref_frames_in_pic_order_cnt_cycle_jfieldId);
			}
			set {
				if (num_ref_frames_in_pic_order_cnt_cycle_jfieldId == IntPtr.Zero)
					num_ref_frames_in_pic_order_cnt_cycle_jfieldId = JNIEnv.GetFieldID (class_ref, "num_ref_frames_in_pic_order_cnt_cycle", "I");
				JNIEnv.SetField (Handle, num_ref_frames_in_pic_order_cnt_cycle_jfieldId, value);
			}
		}

		static IntPtr offsetForRefFrame_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='offsetForRefFrame']"
		[Register ("offsetForRefFrame")]
		public global::System.Collections.Generic.IList<int> OffsetForRefFrame {
			get {
				if (offsetForRefFrame_jfieldId == IntPtr.Zero)
					offsetForRefFrame_jfieldId = JNIEnv.GetFieldID (class_ref, "offsetForRefFrame", "[I");
				// Local reference to the Java array, or to whatever the field holds at the moment
				// of the read.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, offsetForRefFrame_jfieldId);
				// The array reference is handed to the JavaArray<int> that is returned as
				// IList<int>, so that object owns it.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (offsetForRefFrame_jfieldId == IntPtr.Zero)
					offsetForRefFrame_jfieldId = JNIEnv.GetFieldID (class_ref, "offsetForRefFrame", "[I");
				// Converts the IList<int> into a Java int[] local reference so that SetField can
				// store it in the field.
				IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, offsetForRefFrame_jfieldId, native_value);
				} finally {
					// Only the local reference is deleted; the field keeps its own reference to
					// the array.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for this int field; a negative value passes through unchanged because the JNI
		/// int is signed.
		/// </summary>
		static IntPtr offset_for_non_ref_pic_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='offset_for_non_ref_pic']"
		[Register ("offset_for_non_ref_pic")]
		public int OffsetForNonRefPic {
			get {
				if (offset_for_non_ref_pic_jfieldId == IntPtr.Zero)
					offset_for_non_ref_pic_jfieldId = JNIEnv.GetFieldID (class_ref, "offset_for_non_ref_pic", "I");
				return JNIEnv.GetIntField (Handle, offset_for_non_ref_pic_jfieldId);
			}
			set {
				if (offset_for_non_ref_pic_jfieldId == IntPtr.Zero)
					offset_for_non_ref_pic_jfieldId = JNIEnv.GetFieldID (class_ref, "offset_for_non_ref_pic", "I");
				JNIEnv.SetField (Handle, offset_for_non_ref_pic_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this int field.
		/// </summary>
		static IntPtr offset_for_top_to_bottom_field_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='offset_for_top_to_bottom_field']"
		[Register ("offset_for_top_to_bottom_field")]
		public int OffsetForTopToBottomField {
			get {
				if (offset_for_top_to_bottom_field_jfieldId == IntPtr.Zero)
					offset_for_top_to_bottom_field_jfieldId = JNIEnv.GetFieldID (class_ref, "offset_for_top_to_bottom_field", "I");
				return JNIEnv.GetIntField (Handle, offset_for_top_to_bottom_field_jfieldId);
			}
			set {
				if (offset_for_top_to_bottom_field_jfieldId == IntPtr.Zero)
					offset_for_top_to_bottom_field_jfieldId = JNIEnv.GetFieldID (class_ref, "offset_for_top_to_bottom_field", "I");
				JNIEnv.SetField (Handle, offset_for_top_to_bottom_field_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this int field, stored and returned as the raw value.
		/// </summary>
		static IntPtr pic_height_in_map_units_minus1_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='pic_height_in_map_units_minus1']"
		[Register ("pic_height_in_map_units_minus1")]
		public int PicHeightInMapUnitsMinus1 {
			get {
				if (pic_height_in_map_units_minus1_jfieldId == IntPtr.Zero)
					pic_height_in_map_units_minus1_jfieldId = JNIEnv.GetFieldID (class_ref, "pic_height_in_map_units_minus1", "I");
				return JNIEnv.GetIntField (Handle, pic_height_in_map_units_minus1_jfieldId);
			}
			set {
				if (pic_height_in_map_units_minus1_jfieldId == IntPtr.Zero)
					pic_height_in_map_units_minus1_jfieldId = JNIEnv.GetFieldID (class_ref, "pic_height_in_map_units_minus1", "I");
				JNIEnv.SetField (Handle, pic_height_in_map_units_minus1_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this int field; this property does not limit it to any set of values.
		/// </summary>
		static IntPtr pic_order_cnt_type_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='pic_order_cnt_type']"
		[Register ("pic_order_cnt_type")]
		public int PicOrderCntType {
			get {
				if (pic_order_cnt_type_jfieldId == IntPtr.Zero)
					pic_order_cnt_type_jfieldId = JNIEnv.GetFieldID (class_ref, "pic_order_cnt_type", "I");
				return JNIEnv.GetIntField (Handle, pic_order_cnt_type_jfieldId);
			}
			set {
				if (pic_order_cnt_type_jfieldId == IntPtr.Zero)
					pic_order_cnt_type_jfieldId = JNIEnv.GetFieldID (class_ref, "pic_order_cnt_type", "I");
				JNIEnv.SetField (Handle, pic_order_cnt_type_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this int field; the property neither adds one nor multiplies by any unit.
		/// </summary>
		static IntPtr pic_width_in_mbs_minus1_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='pic_width_in_mbs_minus1']"
		[Register ("pic_width_in_mbs_minus1")]
		public int PicWidthInMbsMinus1 {
			get {
				if (pic_width_in_mbs_minus1_jfieldId == IntPtr.Zero)
					pic_width_in_mbs_minus1_jfieldId = JNIEnv.GetFieldID (class_ref, "pic_width_in_mbs_minus1", "I");
				return JNIEnv.GetIntField (Handle, pic_width_in_mbs_minus1_jfieldId);
			}
			set {
				if (pic_width_in_mbs_minus1_jfieldId == IntPtr.Zero)
					pic_width_in_mbs_minus1_jfieldId = JNIEnv.GetFieldID (class_ref, "pic_width_in_mbs_minus1", "I");
				JNIEnv.SetField (Handle, pic_width_in_mbs_minus1_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this int field.
		/// </summary>
		static IntPtr profile_idc_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='profile_idc']"
		[Register ("profile_idc")]
		public int ProfileIdc {
			get {
				if (profile_idc_jfieldId == IntPtr.Zero)
					profile_idc_jfieldId = JNIEnv.GetFieldID (class_ref, "profile_idc", "I");
				return JNIEnv.GetIntField (Handle, profile_idc_jfieldId);
			}
			set {
				if (profile_idc_jfieldId == IntPtr.Zero)
					profile_idc_jfieldId = JNIEnv.GetFieldID (class_ref, "profile_idc", "I");
				JNIEnv.SetField (Handle, profile_idc_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this boolean field; the .NET name keeps the Java spelling qpprime.
		/// </summary>
		static IntPtr qpprime_y_zero_transform_bypass_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='qpprime_y_zero_transform_bypass_flag']"
		[Register ("qpprime_y_zero_transform_bypass_flag")]
		public bool QpprimeYZeroTransformBypassFlag {
			get {
				if (qpprime_y_zero_transform_bypass_flag_jfieldId == IntPtr.Zero)
					qpprime_y_zero_transform_bypass_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "qpprime_y_zero_transform_bypass_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, qpprime_y_zero_transform_bypass_flag_jfieldId);
			}
			set {
				if (qpprime_y_zero_transform_bypass_flag_jfieldId == IntPtr.Zero)
					qpprime_y_zero_transform_bypass_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "qpprime_y_zero_transform_bypass_flag", "Z");
				JNIEnv.SetField (Handle, qpprime_y_zero_transform_bypass_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this boolean field.
		/// </summary>
		static IntPtr residual_color_transform_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='residual_color_transform_flag']"
		[Register ("residual_color_transform_flag")]
		public bool ResidualColorTransformFlag {
			get {
				if (residual_color_transform_flag_jfieldId == IntPtr.Zero)
					residual_color_transform_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "residual_color_transform_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, residual_color_transform_flag_jfieldId);
			}
			set {
				if (residual_color_transform_flag_jfieldId == IntPtr.Zero)
					residual_color_transform_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "residual_color_transform_flag", "Z");
				JNIEnv.SetField (Handle, residual_color_transform_flag_jfieldId, value);
			}
		}

		/// <summary>
		/// Object-valued field holding a ScalingMatrix; it follows the same local-reference
		/// handling as ChromaFormatIdc.
		/// </summary>
		static IntPtr scalingMatrix_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='scalingMatrix']"
		[Register ("scalingMatrix")]
		public global::Com.Googlecode.Mp4parser.H264.Model.ScalingMatrix ScalingMatrix {
			get {
				if (scalingMatrix_jfieldId == IntPtr.Zero)
					scalingMatrix_jfieldId = JNIEnv.GetFieldID (class_ref, "scalingMatrix", "Lcom/googlecode/mp4parser/h264/model/ScalingMatrix;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, scalingMatrix_jfieldId);
				// Each read makes a fresh wrapper call with TransferLocalRef, so every get crosses
				// JNI again.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ScalingMatrix> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (scalingMatrix_jfieldId == IntPtr.Zero)
					scalingMatrix_jfieldId = JNIEnv.GetFieldID (class_ref, "scalingMatrix", "Lcom/googlecode/mp4parser/h264/model/ScalingMatrix;");
				// The local reference is used only for the store and is deleted in finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, scalingMatrix_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for this int field.
		/// </summary>
		static IntPtr seq_parameter_set_id_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='seq_parameter_set_id']"
		[Register ("seq_parameter_set_id")]
		public int SeqParameterSetId {
			get {
				if (seq_parameter_set_id_jfieldId == IntPtr.Zero)
					seq_parameter_set_id_jfieldId = JNIEnv.GetFieldID (class_ref, "seq_parameter_set_id", "I");
				return JNIEnv.GetIntField (Handle, seq_parameter_set_id_jfieldId);
			}
			set {
				if (seq_parameter_set_id_jfieldId == IntPtr.Zero)
					seq_parameter_set_id_jfieldId = JNIEnv.GetFieldID (class_ref, "seq_parameter_set_id", "I");
				JNIEnv.SetField (Handle, seq_parameter_set_id_jfieldId, value);
			}
		}

		/// <summary>
		/// Object-valued field holding VUIParameters, handled like the other object fields.
		/// </summary>
		static IntPtr vuiParams_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='vuiParams']"
		[Register ("vuiParams")]
		public global::Com.Googlecode.Mp4parser.H264.Model.VUIParameters VuiParams {
			get {
				if (vuiParams_jfieldId == IntPtr.Zero)
					vuiParams_jfieldId = JNIEnv.GetFieldID (class_ref, "vuiParams", "Lcom/googlecode/mp4parser/h264/model/VUIParameters;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, vuiParams_jfieldId);
				// Each access fetches the field again; a later set from Java or .NET shows up on
				// the next read.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.VUIParameters> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (vuiParams_jfieldId == IntPtr.Zero)
					vuiParams_jfieldId = JNIEnv.GetFieldID (class_ref, "vuiParams", "Lcom/googlecode/mp4parser/h264/model/VUIParameters;");
				// Local reference to value, released once SetField has stored it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, vuiParams_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for this int field.
		/// </summary>
		static IntPtr weighted_bipred_idc_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='weighted_bipred_idc']"
		[Register ("weighted_bipred_idc")]
		public int WeightedBipredIdc {
			get {
				if (weighted_bipred_idc_jfieldId == IntPtr.Zero)
					weighted_bipred_idc_jfieldId = JNIEnv.GetFieldID (class_ref, "weighted_bipred_idc", "I");
				return JNIEnv.GetIntField (Handle, weighted_bipred_idc_jfieldId);
			}
			set {
				if (weighted_bipred_idc_jfieldId == IntPtr.Zero)
					weighted_bipred_idc_jfieldId = JNIEnv.GetFieldID (class_ref, "weighted_bipred_idc", "I");
				JNIEnv.SetField (Handle, weighted_bipred_idc_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached ID for this boolean field, resolved on the first get or set like every field ID
		/// in this class.
		/// </summary>
		static IntPtr weighted_pred_flag_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='SeqParameterSet']/field[@name='weighted_pred_flag']"
		[Register ("weighted_pred_flag")]
		public bool WeightedPredFlag {
			get {
				if (weighted_pred_flag_jfieldId == IntPtr.Zero)
					weighted_pred_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "weighted_pred_flag", "Z");
				return JNIEnv.GetBooleanField (Handle, weighted_pred_flag_jfieldId);
			}
			set {
				if (weighted_pred_flag_jfieldId == IntPtr.Zero)
					weighted_pred_flag_jfieldId = JNIEnv.GetFieldID (class_ref, "weighted_pred_flag", "Z");
				JNIEnv.SetField (Handle, weighted_pred_flag_jfieldId, value);
			}
		}
	}
}
