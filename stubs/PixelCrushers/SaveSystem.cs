// Stand-in for Pixel Crushers' PixelCrushers.SaveSystem (its serializer part).
using System.Text.Json;

namespace PixelCrushers
{
    /// <summary>
    /// Turns an object's public fields into JSON and back.
    /// </summary>
    public static class SaveSystem
    {
        private static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };

        public static string Serialize(object data)
        {
            return JsonSerializer.Serialize(data, data.GetType(), s_Options);
        }

        /// <summary>
        /// Text that is not JSON of a T gives default (null for a class).
        /// </summary>
        public static T Deserialize<T>(string s)
        {
            try
            {
                return JsonSerializer.Deserialize<T>(s, s_Options);
            }
            catch (JsonException)
            {
                return default;
            }
        }
    }
}
