/*
 * Builds two mirrored maps between message types and the ushort ids of their MessageAttribute,
 * once, in the static constructor, by scanning the assembly that holds this class. After that,
 * lookups only read the maps.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Shark
{
    /// <summary>
    /// Maps each protocol message type to the id its MessageAttribute gives, and back.
    /// </summary>
    public static class MessageRegistry
    {
        private static readonly Dictionary<ushort, Type> s_TypeById = new Dictionary<ushort, Type>();
        private static readonly Dictionary<Type, ushort> s_IdByType = new Dictionary<Type, ushort>();

        static MessageRegistry()
        {
            foreach (Type type in typeof(MessageRegistry).Assembly.GetTypes())
            {
                // Passing false ignores inherited attributes, so a type is registered only if it
                // carries the attribute itself.
                MessageAttribute attr = type.GetCustomAttribute<MessageAttribute>(false);
                if (attr == null)
                {
                    continue;
                }
                // Add throws on a repeated id or type, so the static constructor fails and every
                // later use of the class fails with it.
                s_TypeById.Add(attr.Id, type);
                s_IdByType.Add(type, attr.Id);
            }
        }

        public static ICollection<Type> Types
        {
            get { return s_IdByType.Keys; }
        }

        public static Type GetType(ushort id)
        {
            Type type;
            // An id that no type declared gives null.
            return s_TypeById.TryGetValue(id, out type) ? type : null;
        }

        public static bool TryGetId(Type type, out ushort id)
        {
            return s_IdByType.TryGetValue(type, out id);
        }
    }
}
