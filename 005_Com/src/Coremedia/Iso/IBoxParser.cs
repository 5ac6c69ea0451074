/*
 * Binds the Java box parser. ParseBox reads from a readable channel and returns a box, given the
 * parent container. GetClassForFourCc returns a Java Class chosen from two strings and a byte
 * array.
 */
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Java.Lang;
using Java.Nio.Channels;

namespace Com.Coremedia.Iso
{
	[Register("com/coremedia/iso/BoxParser", "", "Com.Coremedia.Iso.IBoxParserInvoker")]
	public interface IBoxParser : IJavaObject, System.IDisposable
	{
        [Register("parseBox", "(Ljava/nio/channels/ReadableByteChannel;Lcom/coremedia/iso/boxes/ContainerBox;)Lcom/coremedia/iso/boxes/Box;", "GetParseBox_Ljava_nio_channels_ReadableByteChannel_Lcom_coremedia_iso_boxes_ContainerBox_Handler:Com.Coremedia.Iso.IBoxParserInvoker, Yasea")]
        
		IBox ParseBox(IReadableByteChannel p0, IContainerBox p1);

        /// <summary>
        /// JNI arguments are String, byte[] ([B) and String, and the result is java.lang.Class.
        /// </summary>
        [Register("getClassForFourCc", "(Ljava/lang/String;[BLjava/lang/String;)Ljava/lang/Class;", "GetGetClassForFourCc_Ljava_lang_String_arrayBLjava_lang_String_Handler:Com.Coremedia.Iso.IBoxParserInvoker, Yasea")]
        
		Class GetClassForFourCc(string p0, byte[] p1, string p2);
	}
}
