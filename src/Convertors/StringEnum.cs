/*
 * Maps enum members to and from string labels attached with AttributeStringValue.
 * GetAttributeStringValue reads a member's label through reflection on the field named after the
 * value. GetValueFromAttributeString goes the other way: it scans an enum type's fields for a
 * matching label, and for members without a label it matches the field name.
 */
using System.Reflection;

namespace VeldaBex.Common.Utilities.Convertors
{
    public class AttributeStringValue : Attribute
    {
        private readonly string _value;

        public AttributeStringValue(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }

    public static class StringEnum
    {
        public static string GetAttributeStringValue(System.Enum value)
        {
            string result = null;

            var type = value.GetType();

            // The field is found by the member's name so that its attributes can be read.
            var fieldInfo = type.GetField(value.ToString());

            var attrs =
                fieldInfo.GetCustomAttributes(typeof(AttributeStringValue), false) as AttributeStringValue[];

            // A member without the attribute leaves the result null.
            if (attrs.Length > 0)
            {
                result = attrs[0].Value;
            }

            return result;
        }

        public static T GetValueFromAttributeString<T>(string attributeValue)
        {
            var t = typeof(T);
            // Only enum types are accepted; any other T throws.
            if (!t.IsEnum)
                throw new InvalidOperationException();

            foreach (FieldInfo fi in t.GetFields())
            {
                AttributeStringValue attribute =
                    Attribute.GetCustomAttribute(fi, typeof(AttributeStringValue)) as AttributeStringValue;

                // A labelled member is matched only by its label, never by its name; the
                // comparison is exact and case-sensitive.
                if (attribute != null)
                {
                    if (attribute.Value == attributeValue)
                        return (T)fi.GetValue(null);
                }
                else
                {
                    if (fi.Name == attributeValue)
                        return (T)fi.GetValue(null);
                }
            }
            
            // When nothing matches, the method returns the enum's zero value, which cannot be told
            // apart from a real member whose value is 0.
            return default(T);
        }
    }
}
