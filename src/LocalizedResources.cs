using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal sealed class LocalizedResources
{
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal LocalizedResources()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null))
        {
            ResourceManager manager = new ResourceManager("PlagiarismFinder.Properties.mResources", typeof(LocalizedResources).Assembly);
            resourceMan = manager;
        }
        return resourceMan;
    }

    internal static CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(CultureInfo culture)
    {
        resourceCulture = culture;
    }

    internal static Bitmap GetDetailsImage()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859812), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetPasteImage()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859837), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetSecondLanguageImage()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859722), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetThirdLanguageImage()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859713), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapResource5()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859740), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetMoveUpImage()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859750), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetSavePdfImage()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377861456), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetCrossImage()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377861484), resourceCulture);
        return (Bitmap)obj;
    }

    internal static string GetStringResource1()
    {
        return GetResourceManager().GetString(StringDecryptor.DecodeString(-1377861496), resourceCulture);
    }

    internal static string GetStringResource2()
    {
        return GetResourceManager().GetString(StringDecryptor.DecodeString(-1377861401), resourceCulture);
    }

    internal static string GetEmptyText()
    {
        return GetResourceManager().GetString(StringDecryptor.DecodeString(-1377861419), resourceCulture);
    }

    internal static Bitmap GetBitmapResource9()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377861437), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetFourthLanguageImage()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377861432), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetFirstLanguageImage()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377861583), resourceCulture);
        return (Bitmap)obj;
    }
}
