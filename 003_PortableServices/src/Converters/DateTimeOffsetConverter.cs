/*
 * Converts DateTimeOffset to and from an object with Date and Offset properties.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PortableServices.Converters
{
	/// <summary>
	/// For bug when deserializing DateTimeOffset type, with or without chash
	/// "/Date(1501939820837)/" and  "/Date(1501939820837+0000)/" and "2017-01-01T12:00:00.54355-06:00"
	/// </summary>

	public class DateTimeOffsetConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(DateTimeOffset) == objectType || typeof(DateTimeOffset?) == objectType;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType != JsonToken.StartObject)
            {
                // A plain date, legacy or ISO, that the reader has already parsed; null stays null.
                return JToken.Load(reader).ToObject<DateTimeOffset?>();
            }
            
            // the property name is followed by the date value
            reader.Read();
            // Date must be the first property, and the reader must already have parsed it into a
            // DateTime; the three reads below pass the Offset name, its value and the closing
            // brace.
            reader.Read();
            DateTime dateTime = (DateTime)reader.Value;
            
            // skip ahead to closing brace token 
            reader.Read();
            reader.Read();
            TimeSpan offset = TimeSpan.FromMinutes(Convert.ToDouble(reader.Value));
            reader.Read();

            // Date holds the clock time at the written offset, as WriteJson counts it.
            return new DateTimeOffset(dateTime.Ticks, offset);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var dto = (DateTimeOffset)value;
            // Milliseconds are counted from 1970-01-01 midnight at the value's own offset:
            // 1970-01-01T00:00:01+02:00 gives "/Date(1000)/" with Offset 120, and sub-milliseconds
            // are truncated.
            serializer.Serialize(writer, new { Date = String.Format("/Date({0})/", (long)Math.Truncate((dto - new DateTimeOffset(1970, 1, 1, 0, 0, 0, dto.Offset)).TotalMilliseconds)), Offset = dto.Offset.TotalMinutes });
        }
    }
}
