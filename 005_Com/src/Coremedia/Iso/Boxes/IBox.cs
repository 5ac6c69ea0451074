/*
 * Exposes the Java box type to C# so managed code can call it through JNI or implement it. Each
 * member's Register attribute gives the Java method name, its JNI signature and a connector
 * handler in the Yasea assembly. A box has a settable parent container, a size and a type string,
 * can be written to a channel, and can be parsed from a channel with the help of a parser.
 */
using Android.Runtime;

using System;
using Com.Coremedia.Iso.Boxes;
using Java.Nio.Channels;
using Java.Nio;
using Com.Coremedia.Iso;

namespace Com.Coremedia.Iso.Boxes
{
	/// <summary>
	/// The third argument names the invoker type that wraps Java objects implementing this
	/// interface.
	/// </summary>
	[Register("com/coremedia/iso/boxes/Box", "", "Com.Coremedia.Iso.Boxes.IBoxInvoker")]
	public interface IBox : IJavaObject, IDisposable
	{
		IContainerBox Parent { 
			[Register("getParent", "()Lcom/coremedia/iso/boxes/ContainerBox;", "GetGetParentHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Yasea")]
			get; 
			[Register("setParent", "(Lcom/coremedia/iso/boxes/ContainerBox;)V", "GetSetParent_Lcom_coremedia_iso_boxes_ContainerBox_Handler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Yasea")]
			set; 
		}

		/// <summary>
		/// The JNI signature takes a WritableByteChannel and returns void (V), so this call writes
		/// the box out rather than returning anything.
		/// </summary>
		[Register("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Yasea")]
		
		void GetBox(IWritableByteChannel p0);

		/// <summary>
		/// JNI arguments: readable channel, ByteBuffer, Java long (J) and parser, returning void.
		/// </summary>
		[Register("parse", "(Ljava/nio/channels/ReadableByteChannel;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Ljava_nio_channels_ReadableByteChannel_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Yasea")]
		
		void Parse(IReadableByteChannel p0, ByteBuffer p1, long p2, IBoxParser p3);

		long Size {
			[Register("getSize", "()J", "GetGetSizeHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Yasea")]
			get;
		}

		string Type {
			[Register("getType", "()Ljava/lang/String;", "GetGetTypeHandler:Com.Coremedia.Iso.Boxes.IBoxInvoker, Yasea")]
			get;
		}
	}
}
