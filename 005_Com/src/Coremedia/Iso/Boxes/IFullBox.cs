/*
 * Adds two integer fields to the box binding, a version and flags. Each is a read/write property
 * bound to a Java getter and setter pair.
 */
using Android.Runtime;

using System;
using Com.Coremedia.Iso.Boxes;
using Java.Nio.Channels;
using Java.Nio;
using Com.Coremedia.Iso;

namespace Com.Coremedia.Iso.Boxes
{
	[Register("com/coremedia/iso/boxes/FullBox", "", "Com.Coremedia.Iso.Boxes.IFullBoxInvoker")]
	public interface IFullBox: IBox
	{
		/// <summary>
		/// Java int (I) in both directions, with setFlags returning void.
		/// </summary>
		int Flags { 
			[Register("getFlags", "()I", "GetGetFlagsHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, Yasea")]
			get; 
			[Register("setFlags", "(I)V", "GetSetFlags_IHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, Yasea")]
			set; 
		}

		int Version { 
			[Register("getVersion", "()I", "GetGetVersionHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, Yasea")]
			get; 
			[Register("setVersion", "(I)V", "GetSetVersion_IHandler:Com.Coremedia.Iso.Boxes.IFullBoxInvoker, Yasea")]
			set; 
		}
	}
}
