/*
 * Attribute that attaches a string to any kind of code element, read back through reflection. The
 * string property is public and can be reassigned after construction.
 */
using System;
using System.Linq;

namespace DALTETEC.OneClick.Contracts.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public class EnumStringValueAttribute : Attribute
    {
        public EnumStringValueAttribute(string messageTypeString)
        {
            MessageTypeString = messageTypeString;
        }

        public string MessageTypeString
        {
            get;
            set;
        }
    }
}
