// Stand-in for the ILRuntime build of protobuf-net: PType maps the names the hotfix registers ("Shark.X")
// to their types, so that a TypeName on a member resolves to the type it names.
using System;
using System.Collections.Generic;

namespace ProtoBuf
{
    public static class PType
    {
        private static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        public static void RegisterType(string name, Type type)
        {
            lock (s_types)
            {
                s_types[name] = type;
            }
            Meta.RuntimeTypeModel.Default.Add(type);
        }

        public static Type FindType(string name)
        {
            lock (s_types)
            {
                Type type;
                return s_types.TryGetValue(name, out type) ? type : null;
            }
        }
    }
}
