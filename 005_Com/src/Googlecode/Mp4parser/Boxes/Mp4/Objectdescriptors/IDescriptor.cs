/*
 * Binds a Java annotation with an int element and an int array element.
 */
using Android.Runtime;

using System;
using Java.Lang.Annotation;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors
{
	/// <summary>
	/// Extending IAnnotation marks this as an annotation type, so its members are read as
	/// no-argument methods.
	/// </summary>
	[Register("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/Descriptor", "", "Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.IDescriptorInvoker")]
	public interface IDescriptor : IAnnotation, IJavaObject, IDisposable
	{
		[Register("objectTypeIndication", "()I", "GetObjectTypeIndicationHandler:Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.IDescriptorInvoker, Yasea")]
		int ObjectTypeIndication();

		[Register("tags", "()[I", "GetTagsHandler:Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.IDescriptorInvoker, Yasea")]
		int[] Tags();
	}
}
