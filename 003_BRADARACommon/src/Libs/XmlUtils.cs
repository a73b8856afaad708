/*
 * Reads and writes objects either as binary files via BinaryFormatter or as XML via XmlSerializer,
 * and looks up a value between literal tags in raw XML text. SerializeObj writes files that
 * DeSerializeObj reads back, with a nested binder limiting which types the reader builds to those
 * reachable from the requested type. The XML readers share one settings factory that forbids DTDs
 * and disables external resolution.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


namespace BRADARA.Common.Libs
{
    public class XmlUtils
    {
        public static string GetXmlValue(string xml, string key)
        {
            // For key "id" the bounds are the literal "<id>" and "</id>", so an opening tag with
            // attributes is not that text.
            return StringUtils.SearchString(xml, "<" + key + ">", "</" + key + ">");
        }

        /// <summary>
        /// 序列化对象并存储到文件 
        /// </summary>
        /// <param name="obj">待序列化的对象</param>
        /// <param name="path">存储文件的路径</param>
        public static void SerializeObj(object obj, string path)
        {
            FileStream fileStream = null;
            try
            {
                // FileMode.Create overwrites any existing file at path.
                fileStream = new FileStream(path, FileMode.Create);
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(fileStream, obj);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // The error is echoed to the console and rethrown, so callers still see it.
                throw;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// 从文件中反序列化出对象
        /// </summary>
        /// <param name="path">文件存储路径</param>
        /// <returns></returns>
        public static T DeSerializeObj<T>(string path)
        {
            // A missing file gives default(T), e.g. null for a class type.
            if (!File.Exists(path))
                return default(T);

            FileStream fileStream = null;
            object resObj = null;
            try
            {
                fileStream = new FileStream(path, FileMode.Open);
                BinaryFormatter deserializer = new BinaryFormatter();
                // Each type named in the stream is checked against T before being created; a
                // refusal throws SerializationException, which the catch below absorbs.
                deserializer.Binder = new TypeBinder(typeof(T));
                resObj = deserializer.Deserialize(fileStream);
            }
            catch (Exception e)
            {
                // Unlike SerializeObj nothing is rethrown here: resObj stays null and that null is
                // cast to T.
                Console.WriteLine(e.Message);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
            return (T)resObj;
        }

        /// <summary>
        /// Binds only T and the types that T's serialized fields, element types and type arguments
        /// name, so a file holding any other type is refused before an object of it is built.
        /// </summary>
        private sealed class TypeBinder : SerializationBinder
        {
            private readonly Type root;

            public TypeBinder(Type root) { this.root = root; }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null for a type it cannot load, which is refused like an
                // unreachable one.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !Reaches(root, type, new HashSet<Type>()))
                    throw new SerializationException("Type not expected: " + typeName);
                return type;
            }

            /// <summary>
            /// Depth-first walk through element types, generic arguments and non-[NonSerialized]
            /// instance fields up the base-type chain; the shared seen set ends cycles. Example:
            /// from Areas, the backing field of ListDatas is List&lt;Area&gt;, whose generic
            /// argument Area matches, so Area is accepted.
            /// </summary>
            private static bool Reaches(Type from, Type type, HashSet<Type> seen)
            {
                if (from == type) return true;
                if (!seen.Add(from) || from.IsPrimitive) return false;
                if (from.HasElementType) return Reaches(from.GetElementType(), type, seen);
                foreach (Type arg in from.GetGenericArguments())
                    if (Reaches(arg, type, seen)) return true;
                for (Type t = from; t != null; t = t.BaseType)
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!field.IsNotSerialized && Reaches(field.FieldType, type, seen)) return true;
                return false;
            }
        }

        private static XmlReaderSettings CreateSafeReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // With DTDs prohibited, input containing a DOCTYPE throws XmlException instead of
            // being parsed.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return settings;
        }

        public static T DeSerialize<T>(string xmlObj)
        {
            object resObj = null;
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (System.IO.StringReader sr = new System.IO.StringReader(xmlObj))
            using (XmlReader xr = XmlReader.Create(sr, CreateSafeReaderSettings()))
            {
                resObj = serializer.Deserialize(xr);
            }
            return (T)resObj;
        }

        //把items保存为Xml文件
        public static void SaveToXml(string filePath, object sourceObj, Type type, string xmlRootName)
        {
            if (!string.IsNullOrEmpty(filePath) && sourceObj != null)
            {
                // A null type falls back to the object's runtime type.
                type = type == null ? sourceObj.GetType() : type;
                using (StreamWriter writer = new StreamWriter(filePath))
                {
                    XmlSerializer serializer = string.IsNullOrEmpty(xmlRootName) ? new XmlSerializer(type) : new XmlSerializer(type, new XmlRootAttribute(xmlRootName));
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to the empty namespace keeps the serializer from
                    // adding xsi and xsd namespace declarations to the root element.
                    ns.Add(string.Empty, string.Empty);
                    serializer.Serialize(writer, sourceObj, ns);
                }
            }
        }

        //加载Xml文件为items
        public static object LoadFromXml(string filePath, Type type)
        {
            object resObj = null;
            // Returns null when the file does not exist; parse errors are not caught and reach the
            // caller.
            if (File.Exists(filePath))
            {
                using (StreamReader reader = new StreamReader(filePath))
                using (XmlReader xr = XmlReader.Create(reader, CreateSafeReaderSettings()))
                {
                    XmlSerializer serializer = new XmlSerializer(type);
                    resObj = serializer.Deserialize(xr);
                }
            }
            return resObj;
        }
    }
}
