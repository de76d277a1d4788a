using System;
using System.ComponentModel;
using System.Reflection;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Converts between enum values and their Description attribute text, falling back to the
    /// member name.
    /// </summary>
    public class EnumUtility
    {
        /// <summary>
        /// Will get the string value for a given enums value, this will
        /// only work if you assign the DescriptionAttribute to
        /// the items in your enum and pass in the specified Enum Value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string StringValueOf(Enum value)
        {
            // Combined flag values or undefined numeric values have no matching field, so fi is
            // null and the next line throws.
            FieldInfo fi = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length > 0)
            {
                return attributes[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }

        /// <summary>
        /// Will return the actual Enum value for a given Enum (works with specified Enum Description and Enum value)
        /// This will return the actual value, used to get the value of the given description.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object EnumValueOf(string value, Type enumType)
        {
            // Each member's description is compared case-sensitively. A member with no description
            // matches its own name. Where two members share a description, the first declared
            // wins.
            string[] names = Enum.GetNames(enumType);
            foreach (string name in names)
            {
                Enum enumVal = (Enum)Enum.Parse(enumType, name);
                if (StringValueOf(enumVal).Equals(value))
                {
                    return Enum.Parse(enumType, name);
                }
            }

            // Throws when nothing matches instead of returning a default value.
            throw new ArgumentException("The string is not a description or value of the specified enum.");
        }
    }
}
