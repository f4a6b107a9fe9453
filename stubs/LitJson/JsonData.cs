// Stand-in for LitJson.JsonData (LitJson): a JSON value (object, array, string, number, bool) with LitJson's indexers and conversions; text goes through System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Text.Json;

namespace LitJson
{
    public enum JsonType { None, Object, Array, String, Int, Long, Double, Boolean }

    public class JsonData : IDictionary
    {
        JsonType m_Type;
        OrderedDictionary m_Object;
        List<JsonData> m_Array;
        object m_Value;

        public JsonData() { }
        public JsonData(string v) { m_Type = JsonType.String; m_Value = v; }
        public JsonData(int v) { m_Type = JsonType.Int; m_Value = v; }
        public JsonData(long v) { m_Type = JsonType.Long; m_Value = v; }
        public JsonData(double v) { m_Type = JsonType.Double; m_Value = v; }
        public JsonData(bool v) { m_Type = JsonType.Boolean; m_Value = v; }

        public JsonType GetJsonType() { return m_Type; }
        public bool IsObject { get { return m_Type == JsonType.Object; } }
        public bool IsArray { get { return m_Type == JsonType.Array; } }
        public bool IsString { get { return m_Type == JsonType.String; } }
        /// <summary>
        /// Gives 0 for a value that is neither an array nor an object, where LitJson throws
        /// InvalidOperationException.
        /// </summary>
        public int Count { get { return m_Type == JsonType.Array ? m_Array.Count : m_Type == JsonType.Object ? m_Object.Count : 0; } }
        /// <summary>
        /// Gives an empty list for a non-object and leaves an unset value unset; LitJson's Keys
        /// turns an unset value into an object and throws for any other type.
        /// </summary>
        public ICollection<string> Keys { get { var k = new List<string>(); if (m_Type == JsonType.Object) foreach (object o in m_Object.Keys) k.Add((string)o); return k; } }

        OrderedDictionary Obj()
        {
            if (m_Type == JsonType.None) { m_Type = JsonType.Object; m_Object = new OrderedDictionary(); }
            if (m_Type != JsonType.Object) throw new InvalidOperationException("Instance of JsonData is not a dictionary");
            return m_Object;
        }
        List<JsonData> Arr()
        {
            if (m_Type == JsonType.None) { m_Type = JsonType.Array; m_Array = new List<JsonData>(); }
            if (m_Type != JsonType.Array) throw new InvalidOperationException("Instance of JsonData is not a list");
            return m_Array;
        }

        public JsonData this[string key]
        {
            // A missing key gives null in this stub, unlike LitJson, which throws
            // KeyNotFoundException.
            get { return (JsonData)Obj()[key]; }
            set { Obj()[key] = value; }
        }
        public JsonData this[int index] { get { return Arr()[index]; } set { Arr()[index] = value; } }
        public int Add(object value) { Arr().Add(value as JsonData ?? Wrap(value)); return m_Array.Count - 1; }
        /// <summary>
        /// Gives false without turning an unset value into an object; LitJson's ContainsKey first
        /// makes the value a dictionary and throws for other types.
        /// </summary>
        public bool ContainsKey(string key) { return m_Type == JsonType.Object && m_Object.Contains(key); }
        public void SetJsonType(JsonType t)
        {
            m_Type = JsonType.None;
            if (t == JsonType.Object) Obj(); else if (t == JsonType.Array) Arr(); else m_Type = t;
        }

        static JsonData Wrap(object v)
        {
            switch (v)
            {
                case null: return null;
                case JsonData j: return j;
                case string s: return new JsonData(s);
                case int i: return new JsonData(i);
                case long l: return new JsonData(l);
                case bool b: return new JsonData(b);
                case float f: return new JsonData((double)f);
                case double d: return new JsonData(d);
                // Other types are stored as their invariant-culture text here; LitJson throws an
                // ArgumentException for a type it cannot wrap.
                default: return new JsonData(Convert.ToString(v, CultureInfo.InvariantCulture));
            }
        }

        public static implicit operator JsonData(string v) { return new JsonData(v); }
        public static implicit operator JsonData(int v) { return new JsonData(v); }
        public static implicit operator JsonData(long v) { return new JsonData(v); }
        public static implicit operator JsonData(double v) { return new JsonData(v); }
        public static implicit operator JsonData(bool v) { return new JsonData(v); }
        public static explicit operator string(JsonData d) { if (d.m_Type != JsonType.String) throw new InvalidCastException("Instance of JsonData doesn't hold a string"); return (string)d.m_Value; }
        public static explicit operator int(JsonData d) { if (d.m_Type != JsonType.Int && d.m_Type != JsonType.Long) throw new InvalidCastException("Instance of JsonData doesn't hold an int"); return Convert.ToInt32(d.m_Value); }
        public static explicit operator long(JsonData d) { if (d.m_Type != JsonType.Int && d.m_Type != JsonType.Long) throw new InvalidCastException("Instance of JsonData doesn't hold a long"); return Convert.ToInt64(d.m_Value); }
        public static explicit operator double(JsonData d) { if (d.m_Type != JsonType.Double) throw new InvalidCastException("Instance of JsonData doesn't hold a double"); return (double)d.m_Value; }
        public static explicit operator bool(JsonData d) { if (d.m_Type != JsonType.Boolean) throw new InvalidCastException("Instance of JsonData doesn't hold a boolean"); return (bool)d.m_Value; }

        public string ToJson()
        {
            var buffer = new System.IO.MemoryStream();
            using (var w = new Utf8JsonWriter(buffer, new JsonWriterOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                Write(w);
            return System.Text.Encoding.UTF8.GetString(buffer.ToArray());
        }

        void Write(Utf8JsonWriter w)
        {
            switch (m_Type)
            {
                case JsonType.Object:
                    w.WriteStartObject();
                    foreach (DictionaryEntry e in m_Object) { w.WritePropertyName((string)e.Key); if (e.Value == null) w.WriteNullValue(); else ((JsonData)e.Value).Write(w); }
                    w.WriteEndObject();
                    break;
                case JsonType.Array:
                    w.WriteStartArray();
                    foreach (JsonData d in m_Array) if (d == null) w.WriteNullValue(); else d.Write(w);
                    w.WriteEndArray();
                    break;
                case JsonType.String: w.WriteStringValue((string)m_Value); break;
                case JsonType.Int: w.WriteNumberValue((int)m_Value); break;
                case JsonType.Long: w.WriteNumberValue((long)m_Value); break;
                case JsonType.Double: w.WriteNumberValue((double)m_Value); break;
                case JsonType.Boolean: w.WriteBooleanValue((bool)m_Value); break;
                default: w.WriteNullValue(); break;
            }
        }

        internal static JsonData From(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var o = new JsonData();
                    o.SetJsonType(JsonType.Object);
                    foreach (JsonProperty p in e.EnumerateObject()) o.m_Object[p.Name] = From(p.Value);
                    return o;
                case JsonValueKind.Array:
                    var a = new JsonData();
                    a.SetJsonType(JsonType.Array);
                    foreach (JsonElement x in e.EnumerateArray()) a.m_Array.Add(From(x));
                    return a;
                case JsonValueKind.String: return new JsonData(e.GetString());
                case JsonValueKind.Number:
                    if (e.TryGetInt32(out int i)) return new JsonData(i);
                    if (e.TryGetInt64(out long l)) return new JsonData(l);
                    return new JsonData(e.GetDouble());
                case JsonValueKind.True: return new JsonData(true);
                case JsonValueKind.False: return new JsonData(false);
                default: return null;
            }
        }

        public override string ToString()
        {
            switch (m_Type)
            {
                case JsonType.Object: return "JsonData object";
                case JsonType.Array: return "JsonData array";
                case JsonType.Double: return ((double)m_Value).ToString(CultureInfo.InvariantCulture);
                case JsonType.Boolean: return (bool)m_Value ? "True" : "False";
                case JsonType.None: return "Uninitialized JsonData";
                default: return Convert.ToString(m_Value, CultureInfo.InvariantCulture);
            }
        }

        // IDictionary over the object's members (callers test keys with ((IDictionary)jd).Contains(key)).
        object IDictionary.this[object key] { get { return Obj()[key]; } set { Obj()[key] = Wrap(value); } }
        ICollection IDictionary.Keys { get { return Obj().Keys; } }
        ICollection IDictionary.Values { get { return Obj().Values; } }
        bool IDictionary.IsFixedSize { get { return false; } }
        bool IDictionary.IsReadOnly { get { return false; } }
        bool IDictionary.Contains(object key) { return m_Type == JsonType.Object && m_Object.Contains(key); }
        void IDictionary.Add(object key, object value) { Obj().Add(key, Wrap(value)); }
        void IDictionary.Clear() { Obj().Clear(); }
        void IDictionary.Remove(object key) { Obj().Remove(key); }
        IDictionaryEnumerator IDictionary.GetEnumerator() { return Obj().GetEnumerator(); }
        int ICollection.Count { get { return Count; } }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        void ICollection.CopyTo(Array array, int index) { Obj().CopyTo(array, index); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Type == JsonType.Array ? (IEnumerator)m_Array.GetEnumerator() : Obj().GetEnumerator(); }
    }
}
