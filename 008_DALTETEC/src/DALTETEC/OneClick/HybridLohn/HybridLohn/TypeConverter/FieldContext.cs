/*
 * Carries one field's name, property path, type names and current value as a plain property bag.
 */
using System;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn.TypeConverter
{
    public class FieldContext
    {
        public String Name { get; set; }
        public String PropertyPath { get; set; }
        public String PropertyType { get; set; }
        public String ReflectedType { get; set; }
        public String FullName { get; set; }
        public Object Value { get; set; }
    }
}
