/*
 * Round-trip tests for the message codec over every type in MessageRegistry, plus checks that
 * frames with an unknown id or a short length decode to null. Fill builds each message by
 * reflection. It sets alternate protobuf members by tag order, with a value that depends on the
 * tag. Nested contracts and lists are filled up to depth 3. AssertSame then walks the same members
 * on the sent and the decoded object, comparing Specified flags, list counts, nested contracts and
 * byte arrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ProtoBuf;
using Shark;
using Xunit;

public class MessageCodecTests
{
    [Fact]
    public void EveryMessageRoundTripsWithItsFieldsKept()
    {
        // The floor of 267 types keeps an empty or shrunken registry from passing by checking
        // nothing.
        Assert.True(MessageRegistry.Types.Count >= 267);
        foreach (Type type in MessageRegistry.Types)
        {
            object sent = Fill(type, 0);
            object received = MessageCodec.Decode(MessageCodec.Encode(sent));
            Assert.IsType(type, received);
            AssertSame(sent, received, type.Name);
        }
    }

    [Fact]
    public void UnknownIdAndShortFramesAreSkipped()
    {
        GC_VIPInvest_Ret msg = new GC_VIPInvest_Ret();
        msg.OptType = 3;
        msg.ResidueInvestDays = 120;
        byte[] frame = MessageCodec.Encode(msg);

        byte[] unknown = (byte[])frame.Clone();
        // Overwriting bytes 4 and 5 must make the frame's message id unknown.
        unknown[4] = 0xFF;
        unknown[5] = 0xFE;
        Assert.Null(MessageCodec.Decode(unknown));

        // Both the 5-byte frame and the frame cut by one byte must decode to null. The cut frame
        // is also tried with byte 3 lowered by one to match the dropped byte.
        Assert.Null(MessageCodec.Decode(frame.Take(5).ToArray()));
        Assert.Null(MessageCodec.Decode(frame.Take(frame.Length - 1).ToArray()));
        byte[] cutBody = frame.Take(frame.Length - 1).ToArray();
        cutBody[3]--;
        Assert.Null(MessageCodec.Decode(cutBody));

        // Clone and Take built new arrays, so the original frame is untouched and must still
        // decode.
        Assert.Equal(120, ((GC_VIPInvest_Ret)MessageCodec.Decode(frame)).ResidueInvestDays);
    }

    // Sets every other field of a message (and of the structures nested in it), leaving the rest unset.
    private static object Fill(Type type, int depth)
    {
        object msg = Activator.CreateInstance(type);
        int n = 0;
        foreach (MemberInfo member in Members(type))
        {
            // Members come in tag order, so those at positions 0, 2, 4 and so on are set and the
            // rest keep their defaults, which also tests unset fields.
            if (n++ % 2 == 1)
            {
                continue;
            }
            int tag = member.GetCustomAttribute<ProtoMemberAttribute>().Tag;
            Type memberType = TypeOf(member);
            // byte[] is an IList too, so it is kept out here and set as one value.
            if (typeof(IList).IsAssignableFrom(memberType) && memberType != typeof(byte[]))
            {
                IList list = (IList)Get(member, msg);
                if (list == null)
                {
                    list = (IList)Activator.CreateInstance(memberType);
                    Set(member, msg, list);
                }
                Type element = memberType.GetGenericArguments()[0];
                // Each list gets two elements, with tags tag and tag+1, so they differ. From depth
                // 3 the list is left empty.
                for (int i = 0; i < 2 && depth < 3; i++)
                {
                    list.Add(Value(element, tag + i, depth));
                }
            }
            else if (depth < 3 || !IsContract(memberType))
            {
                Set(member, msg, Value(memberType, tag, depth));
            }
        }
        return msg;
    }

    private static object Value(Type type, int tag, int depth)
    {
        if (IsContract(type)) return Fill(type, depth + 1);
        if (type == typeof(string)) return "s" + tag;
        if (type == typeof(bool)) return true;
        if (type == typeof(float)) return tag + 0.5f;
        if (type == typeof(double)) return tag + 0.25;
        if (type == typeof(byte[])) return new byte[] { (byte)tag, 7 };
        // 2^40 + tag needs more than 32 bits, so a field cut to 32 bits would not survive the
        // round trip.
        if (type == typeof(long)) return (1L << 40) + tag;
        if (type == typeof(ulong)) return (1UL << 50) + (ulong)tag;
        // Other numeric types get tag + 100, for example 103 for tag 3, converted to the member's
        // own type so that the Equals check compares like types.
        return Convert.ChangeType(tag + 100, type);
    }

    private static void AssertSame(object sent, object received, string path)
    {
        foreach (MemberInfo member in Members(sent.GetType()))
        {
            object a = Get(member, sent);
            object b = Get(member, received);
            string where = path + "." + member.Name;
            // Fields set through protobuf-net's "Specified" pattern must keep their flag after
            // decoding.
            PropertyInfo specified = sent.GetType().GetProperty(member.Name + "Specified");
            if (specified != null)
            {
                Assert.True(Equals(specified.GetValue(sent), specified.GetValue(received)), where + "Specified");
            }
            if (a is IList && !(a is byte[]))
            {
                IList la = (IList)a, lb = (IList)b;
                // A null list received counts as 0, so an empty list sent matches a missing one.
                Assert.True(la.Count == (lb == null ? 0 : lb.Count), where + ".Count");
                for (int i = 0; i < la.Count; i++)
                {
                    AssertValue(la[i], lb[i], where + "[" + i + "]");
                }
            }
            else
            {
                AssertValue(a, b, where);
            }
        }
    }

    private static void AssertValue(object a, object b, string where)
    {
        // Nested contracts are compared member by member rather than with Equals.
        if (a != null && IsContract(a.GetType()))
        {
            Assert.NotNull(b);
            AssertSame(a, b, where);
        }
        else if (a is byte[])
        {
            Assert.Equal((byte[])a, (byte[])b);
        }
        else
        {
            // Equals on boxed values is false when the types differ, so the decoded value must
            // keep its exact type.
            Assert.True(Equals(a, b), where + ": " + a + " != " + b);
        }
    }

    private static IEnumerable<MemberInfo> Members(Type type)
    {
        // Sorting by tag fixes the order that Fill uses to pick alternate members.
        return type.GetMembers().Where(m => m.GetCustomAttribute<ProtoMemberAttribute>() != null)
            .OrderBy(m => m.GetCustomAttribute<ProtoMemberAttribute>().Tag);
    }

    private static Type TypeOf(MemberInfo member)
    {
        return member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
    }

    private static object Get(MemberInfo member, object msg)
    {
        return member is PropertyInfo ? ((PropertyInfo)member).GetValue(msg) : ((FieldInfo)member).GetValue(msg);
    }

    private static void Set(MemberInfo member, object msg, object value)
    {
        if (member is PropertyInfo) ((PropertyInfo)member).SetValue(msg, value);
        else ((FieldInfo)member).SetValue(msg, value);
    }

    private static bool IsContract(Type type)
    {
        return type.GetCustomAttribute<ProtoContractAttribute>() != null;
    }
}
