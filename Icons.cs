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

   /// <summary>
   /// The image set's name is a hidden text, so the set may be missing: an image it can't give
   /// is a blank placeholder.
   /// </summary>
   private static Bitmap GetImage(int id)
   {
      try
      {
         Bitmap bitmap = (Bitmap)Icons.GetResourceManager().GetObject(ResourceStringCache.GetString(id), Icons.resourceCulture);
         if (bitmap != null)
         {
            return bitmap;
         }
      }
      catch (MissingManifestResourceException)
      {
      }
      return Icons.GetPlaceholder();
   }

   private static Bitmap GetPlaceholder()
   {
      return new Bitmap(16, 16);
   }

   internal static Bitmap GetBitmap1()
   {
      return Icons.GetImage(123443349);
   }

   internal static Bitmap GetBitmap2()
   {
      return Icons.GetImage(123443360);
   }

   internal static Bitmap GetBitmap3()
   {
      return Icons.GetImage(123443377);
   }

   internal static Bitmap GetBitmap4()
   {
      return Icons.GetImage(123443521);
   }

   internal static Bitmap GetBitmap5()
   {
      return Icons.GetImage(123443538);
   }

   internal static Bitmap GetBitmap6()
   {
      return Icons.GetImage(123443555);
   }

   internal static Bitmap GetBitmap7()
   {
      return Icons.GetImage(123443581);
   }

   internal static Bitmap GetBitmap8()
   {
      return Icons.GetImage(123443463);
   }

   internal static Bitmap GetBitmap9()
   {
      return Icons.GetImage(123443498);
   }

   internal static Bitmap GetBitmap10()
   {
      return Icons.GetImage(123443506);
   }

   internal static Bitmap GetBitmap11()
   {
      return Icons.GetImage(123443675);
   }

   // The images below are not in the image set: blank placeholders.

   internal static Bitmap ZoomOn()
   {
      return Icons.GetPlaceholder();
   }

   internal static Bitmap ZoomOff()
   {
      return Icons.GetPlaceholder();
   }

   internal static Bitmap SelectionOn()
   {
      return Icons.GetPlaceholder();
   }

   internal static Bitmap SelectionOff()
   {
      return Icons.GetPlaceholder();
   }

   internal static Bitmap DataInputActive()
   {
      return Icons.GetPlaceholder();
   }

   internal static Bitmap ReportActive()
   {
      return Icons.GetPlaceholder();
   }

   internal static Bitmap GetEmptyIcon()
   {
      return Icons.GetPlaceholder();
   }

   internal static Bitmap GetFilledIcon()
   {
      return Icons.GetPlaceholder();
   }

   internal static Bitmap jpz()
   {
      return Icons.GetPlaceholder();
   }
}
