/*
 * Extends the box binding with a container that holds child boxes. The child list can be read and
 * replaced, and it can be filtered by Java class, with an optional boolean argument. The container
 * also reports its owning IsoFile and a byte count to its first child. The parent property is
 * redeclared so that it binds through this interface's own invoker.
 */
using Android.Runtime;

using System;
using Java.Util;
using System.Collections.Generic;
using Java.Lang;
using Com.Coremedia.Iso.Boxes;
using Java.Nio.Channels;
using Com.Coremedia.Iso;

namespace Com.Coremedia.Iso.Boxes
{
	[Register("com/coremedia/iso/boxes/ContainerBox", "", "Com.Coremedia.Iso.Boxes.IContainerBoxInvoker")]
	public interface IContainerBox : IBox
	{
		/// <summary>
		/// One property maps to both getBoxes() and setBoxes(List), while the Java side uses a raw
		/// java.util.List.
		/// </summary>
		System.Collections.Generic.IList<IBox> Boxes { 
			[Register("getBoxes", "()Ljava/util/List;", "GetGetBoxesHandler:Com.Coremedia.Iso.Boxes.IContainerBoxInvoker, Yasea")]
			get; 
			[Register("setBoxes", "(Ljava/util/List;)V", "GetSetBoxes_Ljava_util_List_Handler:Com.Coremedia.Iso.Boxes.IContainerBoxInvoker, Yasea")]
			set; 
		}

		/// <summary>
		/// Java's generic T extends Box is erased in the signature, so the result is an untyped
		/// IList. JavaTypeParameters keeps a record of that bound.
		/// </summary>
		[Register("getBoxes", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_Handler:Com.Coremedia.Iso.Boxes.IContainerBoxInvoker, Yasea")]
		[global::Java.Interop.JavaTypeParameters (new string[]{"T extends com.coremedia.iso.boxes.Box"})]
		System.Collections.IList GetBoxes(Class p0);

		/// <summary>
		/// Same as the overload above, with an extra Java boolean (Z) argument.
		/// </summary>
		[Register("getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_ZHandler:Com.Coremedia.Iso.Boxes.IContainerBoxInvoker, Yasea")]
		[global::Java.Interop.JavaTypeParameters (new string[]{"T extends com.coremedia.iso.boxes.Box"})]
		System.Collections.IList GetBoxes(Class p0, System.Boolean p1);

		IsoFile IsoFile {
			[Register("getIsoFile", "()Lcom/coremedia/iso/IsoFile;", "GetGetIsoFileHandler:Com.Coremedia.Iso.Boxes.IContainerBoxInvoker, Yasea")]
			get;
		}

		long NumOfBytesToFirstChild {
			[Register("getNumOfBytesToFirstChild", "()J", "GetGetNumOfBytesToFirstChildHandler:Com.Coremedia.Iso.Boxes.IContainerBoxInvoker, Yasea")]
			get;
		}

		/// <summary>
		/// The new modifier hides IBox.Parent, keeping the same Java signature while pointing the
		/// handlers at the container invoker.
		/// </summary>
		new IContainerBox Parent { 
			[Register("getParent", "()Lcom/coremedia/iso/boxes/ContainerBox;", "GetGetParentHandler:Com.Coremedia.Iso.Boxes.IContainerBoxInvoker, Yasea")]
			get; 
			[Register("setParent", "(Lcom/coremedia/iso/boxes/ContainerBox;)V", "GetSetParent_Lcom_coremedia_iso_boxes_ContainerBox_Handler:Com.Coremedia.Iso.Boxes.IContainerBoxInvoker, Yasea")]
			set; 
		}
	}
}
