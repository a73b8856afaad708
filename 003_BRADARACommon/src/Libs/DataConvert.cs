/*
 * Copies data between DataTable rows and lists of objects, matching public property names to
 * column names by reflection in both directions. DataTableToList builds one new T per row and
 * fills the properties whose column holds a value. ListToDataTable creates one column per chosen
 * property and one row per item. With isStoreDB set, both skip DateTime values earlier than the
 * cutoff parsed from KYJngMCOCJNSf8T7gH.Ushn1vyok(2592), leaving them at the default or DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using q3uifC6dT931xg0UY6;

namespace BRADARA.Common.Libs
{
    public class DataConvert
    {
        /// <summary>
        /// 将DataTable转为List
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable dt, bool isStoreDB = false)
        {
            // An empty table yields an empty list, never null.
            List<T> list = new List<T>();
            Type t = typeof(T);
            foreach (DataRow row in dt.Rows)
            {
                PropertyInfo[] properties = t.GetProperties();
                // T needs a public parameterless constructor, and every row gets a new instance
                // even if no column matches.
                T model = Activator.CreateInstance<T>();
                foreach (PropertyInfo pi in properties)
                {
                    // Properties with no same-named column, or whose cell is null or DBNull, keep
                    // the value the constructor gave them.
                    if ((!dt.Columns.Contains(pi.Name)) || (row[pi.Name] == null) || row[pi.Name] == DBNull.Value)
                    {
                        continue;
                    }

                    // This date conversion sits outside the try, so a cell that ToDateTime cannot
                    // read throws out of the method.
                    if (isStoreDB && (pi.PropertyType == typeof(DateTime)) && System.Convert.ToDateTime(row[pi.Name]) < System.Convert.ToDateTime(KYJngMCOCJNSf8T7gH.Ushn1vyok(2592)))
                    {
                        continue;
                    }

                    try
                    {
                        // The empty catch drops any value ChangeType cannot convert, such as the
                        // text "abc" into an int property. That property keeps its default.
                        object propertyValue = System.Convert.ChangeType(row[pi.Name], Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType);
                        pi.SetValue(model, propertyValue, null);
                    }
                    catch (Exception)
                    {

                    }
                }
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 将List转为DataTable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="fieldNames"></param>
        /// <param name="fieldHandleType"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ListToDataTable<T>(List<T> list, List<string> fieldNames, FieldHandleType fieldHandleType = FieldHandleType.Include, bool isStoreDB = false)
        {
            //创建属性的集合  
            Type t = typeof(T);
            PropertyInfo[] propertyInfos = t.GetProperties();
            //创建一个DataTable实例  
            DataTable dt = new DataTable();
            // A null or empty fieldNames list selects every public property, whatever
            // fieldHandleType says.
            bool hasFields = fieldNames != null && fieldNames.Count > 0;
            //设置DataTable的Column  
            if (hasFields)
            {
                foreach (PropertyInfo pi in propertyInfos)
                {
                    // Example: take properties Id, Name and Age with fieldNames ["Name"]. Include
                    // gives one column, Name, and Exclude gives Id and Age.
                    if (fieldHandleType == FieldHandleType.Include && fieldNames.Contains(pi.Name) || fieldHandleType == FieldHandleType.Exclude && !fieldNames.Contains(pi.Name))
                    {
                        dt.Columns.Add(pi.Name, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType);
                    }
                }
            }
            else
            {
                foreach (PropertyInfo pi in propertyInfos)
                {
                    dt.Columns.Add(pi.Name, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType);
                }
            }

            //往DataTable逐行装入数据  
            foreach (T item in list)
            {
                DataRow dataRow = dt.NewRow();
                foreach (PropertyInfo pi in propertyInfos)
                {
                    // Skips properties that were filtered out above, since their columns were
                    // never added.
                    if (!(dt.Columns.Contains(pi.Name)))
                    {
                        continue;
                    }

                    object propertyValue = pi.GetValue(item, null); //获取值  
                    if (propertyValue == null)
                    {
                        // A null property leaves its cell as DBNull.
                        continue;
                    }

                    if (isStoreDB && (pi.PropertyType == typeof(DateTime)) && System.Convert.ToDateTime(propertyValue) < System.Convert.ToDateTime(KYJngMCOCJNSf8T7gH.Ushn1vyok(2592)))
                    {
                        continue;
                    }

                    dataRow[pi.Name] = propertyValue;
                }
                // The row is added even when every cell was skipped, so the table always has one
                // row per list item.
                dt.Rows.Add(dataRow);
            }

            return dt;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataConvert()
        {
            // The static methods do all the conversion work, and constructing an instance only
            // runs this call.
            RuntimeSupport.RuntimeInitializer.Initialize();
        }
    }
}
