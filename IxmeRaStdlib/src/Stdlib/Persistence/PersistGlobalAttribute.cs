/*
 * Field-only attribute holding one name string set by its constructor.
 */
using System;

namespace IxmeRa.Stdlib.Persistence
{
    [AttributeUsage(AttributeTargets.Field)]
    public class PersistGlobalAttribute : Attribute
    {
        /// <summary>
        /// Public field, so usages may also set it as a named argument.
        /// </summary>
        public string Name;
        public PersistGlobalAttribute(string strName)
        {
            Name = strName;
        }
    }
}
