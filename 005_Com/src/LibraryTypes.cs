using System;
using Android.Runtime;

// Types of the bound Java libraries (mp4parser, simplertmp) that the bindings above name but that no
// other file binds: the shortest bound declarations those bindings need.

namespace Com.Googlecode.Mp4parser
{
	[Register ("com/googlecode/mp4parser/AbstractFullBox", DoNotGenerateAcw=true)]
	public abstract class AbstractFullBox : AbstractBox, global::Com.Coremedia.Iso.Boxes.IFullBox
	{
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/googlecode/mp4parser/AbstractFullBox", ref java_class_handle);

		protected AbstractFullBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getFlags, id_setFlags_I, id_getVersion, id_setVersion_I;

		public virtual unsafe int Flags {
			[Register ("getFlags", "()I", "")]
			get {
				if (id_getFlags == IntPtr.Zero)
					id_getFlags = JNIEnv.GetMethodID (class_ref, "getFlags", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getFlags);
			}
			[Register ("setFlags", "(I)V", "")]
			set {
				if (id_setFlags_I == IntPtr.Zero)
					id_setFlags_I = JNIEnv.GetMethodID (class_ref, "setFlags", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setFlags_I, __args);
			}
		}

		public virtual unsafe int Version {
			[Register ("getVersion", "()I", "")]
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getVersion);
			}
			[Register ("setVersion", "(I)V", "")]
			set {
				if (id_setVersion_I == IntPtr.Zero)
					id_setVersion_I = JNIEnv.GetMethodID (class_ref, "setVersion", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setVersion_I, __args);
			}
		}
	}
}

namespace Com.Github.Alnerex.Simplertmp.Packets
{
	[Register ("com/github/alnerex/simplertmp/packets/ContentData", DoNotGenerateAcw=true)]
	public abstract class ContentData : RtmpPacket
	{
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref => JNIEnv.FindClass ("com/github/alnerex/simplertmp/packets/ContentData", ref java_class_handle);

		protected ContentData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_array, id_size, id_readBody_Ljava_io_InputStream_, id_writeBody_Ljava_io_OutputStream_;

		[Register ("array", "()[B", "")]
		protected override byte[] Array ()
		{
			if (id_array == IntPtr.Zero)
				id_array = JNIEnv.GetMethodID (class_ref, "array", "()[B");
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_array), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		[Register ("size", "()I", "")]
		protected override int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			return JNIEnv.CallIntMethod (Handle, id_size);
		}

		[Register ("readBody", "(Ljava/io/InputStream;)V", "")]
		public override unsafe void ReadBody (global::System.IO.Stream @in)
		{
			if (id_readBody_Ljava_io_InputStream_ == IntPtr.Zero)
				id_readBody_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "readBody", "(Ljava/io/InputStream;)V");
			IntPtr native__in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native__in);
				JNIEnv.CallVoidMethod (Handle, id_readBody_Ljava_io_InputStream_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native__in);
			}
		}

		[Register ("writeBody", "(Ljava/io/OutputStream;)V", "")]
		protected override unsafe void WriteBody (global::System.IO.Stream @out)
		{
			if (id_writeBody_Ljava_io_OutputStream_ == IntPtr.Zero)
				id_writeBody_Ljava_io_OutputStream_ = JNIEnv.GetMethodID (class_ref, "writeBody", "(Ljava/io/OutputStream;)V");
			IntPtr native__out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native__out);
				JNIEnv.CallVoidMethod (Handle, id_writeBody_Ljava_io_OutputStream_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native__out);
			}
		}
	}
}

namespace Com.Googlecode.Mp4parser.H264.Model
{
	[Register ("com/googlecode/mp4parser/h264/model/BitstreamElement", DoNotGenerateAcw=true)]
	public abstract class BitstreamElement : global::Java.Lang.Object
	{
		protected BitstreamElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("write", "(Ljava/io/OutputStream;)V", "")]
		public abstract void Write (global::System.IO.Stream @out);
	}

	[Register ("com/googlecode/mp4parser/h264/model/ChromaFormat", DoNotGenerateAcw=true)]
	public class ChromaFormat : global::Java.Lang.Object
	{
		protected ChromaFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/googlecode/mp4parser/h264/model/VUIParameters", DoNotGenerateAcw=true)]
	public class VUIParameters : global::Java.Lang.Object
	{
		protected VUIParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Googlecode.Mp4parser.H264.Write
{
	[Register ("com/googlecode/mp4parser/h264/write/CAVLCWriter", DoNotGenerateAcw=true)]
	public class CAVLCWriter : BitstreamWriter
	{
		protected CAVLCWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Googlecode.Mp4parser.H264.Read
{
	[Register ("com/googlecode/mp4parser/h264/read/CAVLCReader", DoNotGenerateAcw=true)]
	public class CAVLCReader : global::Java.Lang.Object
	{
		protected CAVLCReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Googlecode.Mp4parser.Authoring
{
	[Register ("com/googlecode/mp4parser/authoring/Movie", DoNotGenerateAcw=true)]
	public class Movie : global::Java.Lang.Object
	{
		protected Movie (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/googlecode/mp4parser/authoring/TrackMetaData", DoNotGenerateAcw=true)]
	public class TrackMetaData : global::Java.Lang.Object
	{
		protected TrackMetaData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Coremedia.Iso.Boxes
{
	[Register ("com/coremedia/iso/boxes/CompositionTimeToSample", DoNotGenerateAcw=true)]
	public class CompositionTimeToSample : global::Java.Lang.Object
	{
		protected CompositionTimeToSample (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("com/coremedia/iso/boxes/CompositionTimeToSample$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object
		{
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}

	[Register ("com/coremedia/iso/boxes/TimeToSampleBox", DoNotGenerateAcw=true)]
	public class TimeToSampleBox : global::Java.Lang.Object
	{
		protected TimeToSampleBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("com/coremedia/iso/boxes/TimeToSampleBox$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object
		{
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}

	[Register ("com/coremedia/iso/boxes/SampleDependencyTypeBox", DoNotGenerateAcw=true)]
	public class SampleDependencyTypeBox : global::Java.Lang.Object
	{
		protected SampleDependencyTypeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("com/coremedia/iso/boxes/SampleDependencyTypeBox$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object
		{
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}

	[Register ("com/coremedia/iso/boxes/SampleDescriptionBox", DoNotGenerateAcw=true)]
	public class SampleDescriptionBox : global::Java.Lang.Object
	{
		protected SampleDescriptionBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/SubSampleInformationBox", DoNotGenerateAcw=true)]
	public class SubSampleInformationBox : global::Java.Lang.Object
	{
		protected SubSampleInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/ChunkOffsetBox", DoNotGenerateAcw=true)]
	public class ChunkOffsetBox : global::Java.Lang.Object
	{
		protected ChunkOffsetBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/SampleSizeBox", DoNotGenerateAcw=true)]
	public class SampleSizeBox : global::Java.Lang.Object
	{
		protected SampleSizeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/SampleToChunkBox", DoNotGenerateAcw=true)]
	public class SampleToChunkBox : global::Java.Lang.Object
	{
		protected SampleToChunkBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/SyncSampleBox", DoNotGenerateAcw=true)]
	public class SyncSampleBox : global::Java.Lang.Object
	{
		protected SyncSampleBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/HandlerBox", DoNotGenerateAcw=true)]
	public class HandlerBox : global::Java.Lang.Object
	{
		protected HandlerBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/MediaHeaderBox", DoNotGenerateAcw=true)]
	public class MediaHeaderBox : global::Java.Lang.Object
	{
		protected MediaHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/MediaInformationBox", DoNotGenerateAcw=true)]
	public class MediaInformationBox : global::Java.Lang.Object
	{
		protected MediaInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/SchemeInformationBox", DoNotGenerateAcw=true)]
	public class SchemeInformationBox : global::Java.Lang.Object
	{
		protected SchemeInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/MovieBox", DoNotGenerateAcw=true)]
	public class MovieBox : global::Java.Lang.Object
	{
		protected MovieBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/DataInformationBox", DoNotGenerateAcw=true)]
	public class DataInformationBox : global::Java.Lang.Object
	{
		protected DataInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("com/coremedia/iso/boxes/TrackBox", DoNotGenerateAcw=true)]
	public class TrackBox : global::Java.Lang.Object
	{
		protected TrackBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Coremedia.Iso.Boxes.Fragment
{
	[Register ("com/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox", DoNotGenerateAcw=true)]
	public class TrackFragmentHeaderBox : global::Java.Lang.Object
	{
		protected TrackFragmentHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
