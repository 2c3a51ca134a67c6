/*
 * Reads and writes byte arrays as JSON arrays of numbers rather than base64 strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PortableServices.Converters
{
	/// <summary>
	/// For solve bug when try deserialize byte[] array
	/// </summary>

	public class ByteArrayConverter : JsonConverter
	{
		public override bool CanConvert(System.Type objectType)
		{
			return typeof(byte[]) == objectType;
		}

		public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
		{
			byte[] result = null;
			// Any other token, such as a base64 string or null, yields null.
			if (reader.TokenType == JsonToken.StartArray)
			{
				reader.Read();
				List<byte> values = new List<byte>();
				while (reader.TokenType != JsonToken.EndArray)
				{
					// Each element is parsed from its text, so a value above 255 or a non-integer
					// throws.
					values.Add(byte.Parse(reader.Value.ToString()));
					reader.Read();
				}

				// The loop leaves the reader on EndArray, the value's last token.
				result = values.ToArray();
			}
			return result;
		}

		private byte[] ObjectToByteArray(object obj)
		{
			return null;
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			if (value == null)
			{
				writer.WriteNull();
				return;
			}
			byte[] bytes = (byte[])value;
			writer.WriteStartArray();
			// Example: bytes {1, 2} are written as [1,2].
			for (var i = 0; i < bytes.Length; i++)
			{
				writer.WriteValue(bytes[i]);
			}

			writer.WriteEndArray();
		}
	}
}
