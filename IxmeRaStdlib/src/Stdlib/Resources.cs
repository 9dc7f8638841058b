/*
 * Finds resource objects, strings and images by name across loaded assemblies, through each
 * assembly's Properties.Resources ResourceManager. GetResourcesForAssembly finds that manager by
 * reflection once per assembly and caches the result, even a null one, in a shared static
 * dictionary. FindResource cuts the name at its first dot, tries the given assembly first, and
 * then walks the non-GAC assemblies of the current AppDomain. GetImage builds on FindResource and
 * turns icons into bitmaps sized from the name's suffix.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.Drawing.Imaging;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Resources may have a suffix .L
    /// if the resource should be treated as large by Office.
    /// 
    /// This class parses this issue and returns the correct image for the resource.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Maps each assembly to its ResourceManager. A null value records that none was found, so
        /// the reflection lookup is not repeated.
        /// </summary>
        private static Dictionary<Assembly, ResourceManager> dct = new Dictionary<Assembly, ResourceManager>();
        #region Resource Manager

        public static object GetResource(this Assembly a, string str)
        {
            var resman = GetResourcesForAssembly(a);
            if (resman != null)
                return resman.GetObject(str);

            return null;
        }

        public static string GetResourceString(this Assembly a, string str)
        {
            var resman = GetResourcesForAssembly(a);
            if (resman != null)
                return resman.GetString(str);

            return null;
        }

        #endregion

        #region Get Image
        public static Bitmap GetImage(Assembly aSearchFirst, string _strImage)
        {
            object oResource = FindResource(aSearchFirst, _strImage);
            Icon icon = oResource as Icon;
            if (icon != null)
            {
                // A name ending in .L yields a 32x32 bitmap and any other name 16x16; "Save.L"
                // gives 32.
                int iDimension = _strImage.EndsWith(".L") ? 32 : 16;
                Icon resize = new Icon(icon, iDimension, iDimension);
                return resize.ToBitmap();
            }
            // Resources that are not icons are returned only if they are Bitmaps; anything else
            // gives null.
            return oResource as Bitmap;
        }
        #endregion


        #region Find Resource
        public static object FindResource(Assembly aSearchFirst, string _strImage)
        {
            // Only the part before the first dot is looked up, so "Save.L" and "Save" name the
            // same resource.
            String s = _strImage.IndexOf('.') != -1 ? _strImage.Remove(_strImage.IndexOf('.')) : _strImage;
            //First look for assembly that contains this call (typical)
            object oResult = (aSearchFirst != null) ? aSearchFirst.GetResource(s) : null;
            //Keep looking at all the assembly space
            if (oResult == null)
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // Assemblies in the global assembly cache are skipped, and the first non-null
                    // result in enumeration order wins.
                    if (!a.GlobalAssemblyCache)
                    {
                        oResult = a.GetResource(s);
                        if (oResult != null)
                            break;
                    }
                }
            }
            return oResult;
        }
        #endregion

        private static ResourceManager GetResourcesForAssembly(Assembly a)
        {
            if (!dct.ContainsKey(a))
            {
                // If TypeLookup.Find finds no such type in this assembly, the assembly is cached
                // with a null manager.
                Type t= TypeLookup.Find("Properties.Resources", a);
                ResourceManager resman = null;

                if (t != null)
                {
                    // Searches public and non-public static members named ResourceManager. The
                    // result is used only when exactly one matches, and it is read as a static
                    // property.
                    var members = t.GetMember("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty);

                    // If we find the value in the class, try to fetch the value
                    if (members.Length == 1)
                    {
                        resman = (ResourceManager)((PropertyInfo)members[0]).GetValue(null, null);
                    }
                }

                dct.Add(a, resman);
            }
            return dct[a];
        }



    }
}
