// Stand-in for LitJson.JsonMapper (LitJson): JSON text to JsonData or to a class's public fields and properties, and back, through System.Text.Json.
using System.Text.Json;

namespace LitJson
{
    public static class JsonMapper
    {
        static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions
        {
            IncludeFields = true,
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        };

        public static JsonData ToObject(string json)
        {
            // Parsing goes through System.Text.Json, which rejects the single-quoted strings that
            // LitJson's own reader accepts by default.
            using (JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                return JsonData.From(doc.RootElement);
        }

        public static T ToObject<T>(string json)
        {
            try { return JsonSerializer.Deserialize<T>(json, s_Options); }
            catch (JsonException e) { throw new JsonException("Can't map JSON to " + typeof(T).Name + ": " + e.Message, e); }
        }

        public static string ToJson(object obj)
        {
            return obj is JsonData d ? d.ToJson() : JsonSerializer.Serialize(obj, obj?.GetType() ?? typeof(object), s_Options);
        }
    }
}
