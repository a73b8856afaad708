/*
 * Display name of a property for column headers: the name its ManualNameAttribute gives, else the
 * property's own name.
 */
using System;
using System.Reflection;

namespace BRADARA.Common.Libs
{
    public static class PropertyInfoExtend
    {
        public static string GetPropertyDisplayName(this PropertyInfo propertyInfo)
        {
            ManualNameAttribute attribute = (ManualNameAttribute)Attribute.GetCustomAttribute(propertyInfo, typeof(ManualNameAttribute));
            return attribute != null ? attribute.Name : propertyInfo.Name;
        }
    }
}
