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

    internal static Bitmap GetBitmapResource1()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859812), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapResource2()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859837), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapResource3()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859722), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapResource4()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859713), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapResource5()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859740), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapResource6()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377859750), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapResource7()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377861456), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapResource8()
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

    internal static string GetTagString()
    {
        return GetResourceManager().GetString(StringDecryptor.DecodeString(-1377861419), resourceCulture);
    }

    internal static Bitmap GetBitmapResource9()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377861437), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapResource10()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377861432), resourceCulture);
        return (Bitmap)obj;
    }

    internal static Bitmap GetBitmapResource11()
    {
        object obj = GetResourceManager().GetObject(StringDecryptor.DecodeString(-1377861583), resourceCulture);
        return (Bitmap)obj;
    }
}
