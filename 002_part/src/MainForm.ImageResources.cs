using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
[DebuggerNonUserCode]
internal sealed class Icons
{
   private static ResourceManager resourceMan;

   private static CultureInfo resourceCulture;

   internal Icons()
   {
   }

   internal static ResourceManager GetResourceManager()
   {
      if (object.ReferenceEquals(Icons.resourceMan, null))
      {
         ResourceManager manager = new ResourceManager(ResourceStringCache.GetString(123443352), typeof(Icons).Assembly);
         Icons.resourceMan = manager;
      }
      return Icons.resourceMan;
   }

   internal static CultureInfo GetCulture()
   {
      return Icons.resourceCulture;
   }

   internal static void SetCulture(CultureInfo value)
   {
      Icons.resourceCulture = value;
   }

   internal static Bitmap GetBitmap1()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443349), Icons.resourceCulture);
   }

   internal static Bitmap GetBitmap2()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443360), Icons.resourceCulture);
   }

   internal static Bitmap GetBitmap3()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443377), Icons.resourceCulture);
   }

   internal static Bitmap GetBitmap4()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443521), Icons.resourceCulture);
   }

   internal static Bitmap GetBitmap5()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443538), Icons.resourceCulture);
   }

   internal static Bitmap GetBitmap6()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443555), Icons.resourceCulture);
   }

   internal static Bitmap GetBitmap7()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443581), Icons.resourceCulture);
   }

   internal static Bitmap GetBitmap8()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443463), Icons.resourceCulture);
   }

   internal static Bitmap GetBitmap9()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443498), Icons.resourceCulture);
   }

   internal static Bitmap GetBitmap10()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443506), Icons.resourceCulture);
   }

   internal static Bitmap GetBitmap11()
   {
      return (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(123443675), Icons.resourceCulture);
   }
}
