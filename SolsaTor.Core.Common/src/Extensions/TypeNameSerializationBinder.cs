using Newtonsoft.Json.Serialization;
using System;

namespace SolsaTor.Core.Common.Extensions
{
    /// <summary>
    /// Writes full assembly and type names into JSON and resolves them back when reading.
    /// </summary>
    public class TypeNameSerializationBinder : ISerializationBinder
    {
        /// <summary>
        /// 序列化绑定
        /// </summary>
        /// <param name="serializedType"></param>
        /// <param name="assemblyName"></param>
        /// <param name="typeName"></param>
        public void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            // 程序集的名称
            assemblyName = serializedType.Assembly.FullName;

            // 类型的名称
            typeName = serializedType.FullName;
        }

        /// <summary>
        /// 反序列化绑定
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public Type BindToType(string assemblyName, string typeName)
        {
            // 通过前面两个名称来组装一个类型。
            string qualifiedTypeName = typeName + "," + assemblyName;
            // throwOnError is true, so an unknown type name throws instead of returning null.
            return Type.GetType(qualifiedTypeName, true);
        }
    }
}
