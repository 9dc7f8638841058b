/*
 * Base type giving XML definitions a LastModified value.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace IxmeRa.Stdlib
{
    public class XMLDefinitionWithModified
    {
        [CodeGenerator.Include]
        public long LastModified;        
    }
}
