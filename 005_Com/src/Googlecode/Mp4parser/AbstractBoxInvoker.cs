/*
 * Gives a concrete managed type for Java objects that are AbstractBox instances but have no more
 * specific managed binding, so AbstractBox's abstract members can still be called on them. Each
 * member looks up its Java method ID once, caches it in a static field, and then calls the Java
 * method virtually on the wrapped handle. That way the Java object's own implementation runs.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/AbstractBox", DoNotGenerateAcw=true)]
	internal class AbstractBoxInvoker : global::Com.Googlecode.Mp4parser.AbstractBox {

		/// <summary>
		/// Wraps an existing Java reference. The transfer value tells the base whether this wrapper
		/// takes ownership of that reference or only borrows it.
		/// </summary>
		public AbstractBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractBoxInvoker); }
		}

		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// A zero ID means the method has not been looked up yet. The lookup uses the
				// AbstractBox class reference, and the resulting ID is valid for instances of any
				// subclass.
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (AbstractBox.class_ref, "getContentSize", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getContentSize);
			}
		}

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void _parseDetails (global::Java.Nio.ByteBuffer p0)
		{
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (AbstractBox.class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			// The single argument slot is stack-allocated, so it lives only for this call. The
			// ByteBuffer's handle is passed as it is, and no JNI reference is created or deleted
			// here.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
		}

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='AbstractBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer p0)
		{
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (AbstractBox.class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
		}

	}
}
