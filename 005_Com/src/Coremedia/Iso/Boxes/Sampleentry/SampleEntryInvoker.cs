/*
 * Gives the abstract SampleEntry a concrete managed type that can wrap an existing Java handle,
 * and supplies ContentSize, _parseDetails and GetContent by calling the Java methods virtually on
 * that handle. Because its ThresholdType is itself, the members it inherits from SampleEntry also
 * take the virtual path. As a result, the Java object's own implementations run for every call.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Sampleentry {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/sampleentry/SampleEntry", DoNotGenerateAcw=true)]
	internal class SampleEntryInvoker : SampleEntry {

		/// <summary>
		/// These IDs are resolved against the class_ref inherited from SampleEntry, that is, the
		/// Java SampleEntry class.
		/// </summary>
		static IntPtr id_getContentSize;
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

		public SampleEntryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning this type makes GetType() == ThresholdType true for every invoker, so the
		/// inherited members never use the nonvirtual branch.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (SampleEntryInvoker); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				// There is no threshold check here, so the call is always virtual and the wrapped
				// Java object's own getContentSize runs.
				return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer p0)
		{
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A virtual call with the cached ID, so the Java subclass's _parseDetails handles the
			// buffer.
			JNIEnv.CallVoidMethod (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.sampleentry']/class[@name='SampleEntry']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer p0)
		{
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
		}
	}
}
