// Stand-in for the ILRuntime build of protobuf-net: its RuntimeTypeModel, which reads the ProtoContract and
// ProtoMember attributes above and hands the serializing on to the served protobuf-net package.
extern alias ProtoBufNet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Real = ProtoBufNet::ProtoBuf.Meta;

namespace ProtoBuf.Meta
{
    public sealed class RuntimeTypeModel
    {
        public static readonly RuntimeTypeModel Default = new RuntimeTypeModel();

        private readonly Real.RuntimeTypeModel m_model = Real.RuntimeTypeModel.Create();
        private readonly HashSet<Type> m_added = new HashSet<Type>();

        public void Add(Type type)
        {
            lock (m_added)
            {
                AddContract(type);
            }
        }

        public void Serialize(Stream dest, object value)
        {
            Add(value.GetType());
            m_model.Serialize(dest, value);
        }

        public object Deserialize(Stream source, Type type)
        {
            Add(type);
            return m_model.Deserialize(source, null, type);
        }

        private void AddContract(Type type)
        {
            if (type.GetCustomAttribute<ProtoContractAttribute>(false) == null || !m_added.Add(type))
            {
                return;
            }
            // With default behaviour turned off, the served package reads no attributes of its
            // own, so only the tag, required flag and Specified getter set below are mapped for
            // this type.
            Real.MetaType meta = m_model.Add(type, false);
            foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                ProtoMemberAttribute attr = member.GetCustomAttribute<ProtoMemberAttribute>(true);
                if (attr == null)
                {
                    continue;
                }
                Real.ValueMember value = meta.AddField(attr.Tag, member.Name);
                value.IsRequired = attr.IsRequired;
                PropertyInfo specified = type.GetProperty(member.Name + "Specified", BindingFlags.Public | BindingFlags.Instance);
                if (specified != null && specified.PropertyType == typeof(bool))
                {
                    value.SetSpecified(specified.GetGetMethod(), null);
                }
                Type memberType = member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
                AddContract(ElementType(memberType, attr.TypeName));
            }
        }

        private static Type ElementType(Type memberType, string typeName)
        {
            if (memberType.IsGenericType && memberType.GetGenericArguments().Length == 1)
            {
                return memberType.GetGenericArguments()[0];
            }
            if (memberType.IsArray)
            {
                return memberType.GetElementType();
            }
            return typeName != null ? PType.FindType(typeName) ?? memberType : memberType;
        }
    }
}
