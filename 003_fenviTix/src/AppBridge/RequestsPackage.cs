namespace fenviTix.AppBridge
{
	/// <summary>
	/// A bridge request: the method name and its data.
	/// </summary>
	public class RequestsPackage<TMethod, TData>
	{
		public TMethod method { get; set; }
		public TData data { get; set; }

		public RequestsPackage (TMethod method, TData data)
		{
			this.method = method;
			this.data = data;
		}
	}
}
