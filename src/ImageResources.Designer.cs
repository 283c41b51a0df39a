[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ImageResources
{
	private static global::System.Resources.ResourceManager resourceMan;

	private static global::System.Globalization.CultureInfo resourceCulture;

	internal ImageResources()
	{
	}

	internal static global::System.Resources.ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(resourceMan, null))
		{
			global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JSON_Webcam.Resources", typeof(ImageResources).Assembly);
			resourceMan = temp;
		}
		return resourceMan;
	}

	/// <summary>
	///  Override the current thread's CurrentUICulture property for all
	///  resource lookups using this strongly typed resource class.
	/// </summary>
	internal static global::System.Globalization.CultureInfo GetCulture()
	{
		return resourceCulture;
	}

	internal static void SetCulture(global::System.Globalization.CultureInfo value)
	{
		resourceCulture = value;
	}

	/// <summary>
	///  Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetPrimaryImage()
	{
		object obj = GetResourceManager().GetObject("logo89", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}

	/// <summary>
	///  Looks up a localized resource of type System.Drawing.Bitmap.
	/// </summary>
	internal static global::System.Drawing.Bitmap GetSecondaryImage()
	{
		object obj = GetResourceManager().GetObject("Sign", resourceCulture);
		return (global::System.Drawing.Bitmap)obj;
	}
}
