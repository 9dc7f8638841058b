/*
 * Looks up embedded resources through each assembly's Properties.Resources class.
 * GetResourcesForAssembly finds that class by reflection, reads its static ResourceManager
 * property and caches the result per assembly. FindResource searches the given assemblies first,
 * then every loaded assembly outside the global assembly cache, and returns the first non-null
 * object. GetImage turns an Icon or Bitmap result into a Bitmap sized by a name suffix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace IxmeRa.Stdlib.UI
{
    public static class Resources
    {
        /// <summary>
        /// Also holds null entries for assemblies without a resource class, so the reflection runs
        /// only once per assembly; it has no locking.
        /// </summary>
        static Dictionary<Assembly, ResourceManager> dct = new Dictionary<Assembly, ResourceManager>();

        #region Resource management
        public static object GetResource(this Assembly a, string str)
        {
            ResourceManager rm = GetResourcesForAssembly(a);
            if (rm != null)
            {
                return rm.GetObject(str);
            }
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

        #region Image management

        public static Bitmap GetImage(string _strImage, params Assembly[] aSearchFirst)
        {
            // A name ending in ".L" asks for 32 pixels and any other name for 16. FindResource
            // strips the suffix, so "Save.L" looks up "Save".
            return GetImageAsBitmap(FindResource(_strImage, aSearchFirst), _strImage.EndsWith(".L") ? 32 : 16);
        }

        public static Bitmap GetImageAsBitmap(object o, int size)
        {
            Icon i = o as Icon;
            if (i != null)
            {
                // Only icons are resized; a Bitmap is returned as it is, and any other object
                // gives null.
                i = new Icon(i, size, size);
                return i.ToBitmap();
            }
            return o as Bitmap;
        }

        public static object FindResource(string _strImage, params Assembly[] aSearchFirst)
        {
            Assembly ignore;
            return FindResource(_strImage, out ignore, aSearchFirst);
        }

        public static object FindResource(string _strImage, out Assembly assemblyFound, params Assembly[] aSearchFirst)
        {
            // Everything from the first '.' onward is dropped, so "Open.L" and "Open.png" both
            // look up "Open".
            string strImage = (_strImage.IndexOf('.') != -1 ? _strImage.Remove(_strImage.IndexOf('.')) : _strImage);

            object resource;
            // Assemblies passed in are searched even if they sit in the global assembly cache.
            if (aSearchFirst != null)
            {
                foreach (Assembly a in aSearchFirst)
                {
                    if ((resource = GetResource(a, strImage)) != null)
                    {
                        assemblyFound = a;
                        return resource;
                    }
                }
            }
            // Searched in the order GetAssemblies returns, so a name present in two assemblies
            // resolves to whichever comes first.
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!a.GlobalAssemblyCache)
                {
                    if ((resource = GetResource(a, strImage)) != null)
                    {
                        assemblyFound = a;
                        return resource;
                    }
                }
            }
            assemblyFound = null;
            return null;
        }
        #endregion


        #region Private
        private static ResourceManager GetResourcesForAssembly(Assembly a)
        {
            if (!dct.ContainsKey(a))
            {
                Type t = TypeLookup.Find("Properties.Resources", a);
                ResourceManager rm = null;
                if (t != null)
                {
                    // Look up ResourceManager through reflection so we don't have dependency on
                    // resources in namespace.
                    MemberInfo[] am = t.GetMember("ResourceManager", BindingFlags.GetProperty | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
                    // Used only when exactly one member matches; otherwise null is cached for the
                    // assembly.
                    if (am.Length == 1)
                    {
                        rm = (ResourceManager)((PropertyInfo)am[0]).GetValue(null, null);
                    }
                }
                dct.Add(a, rm);
            }
            return dct[a];
        }
        #endregion
    }
}
