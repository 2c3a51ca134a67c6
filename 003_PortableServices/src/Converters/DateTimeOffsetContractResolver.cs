/*
 * Attaches custom converters to contracts by type, so a serializer using this resolver handles
 * DateTimeOffset, nullable or not, through DateTimeOffsetConverter and byte[] through
 * ByteArrayConverter, while all other types keep their default contracts.
 */
using System;
using Newtonsoft.Json.Serialization;

namespace PortableServices.Converters
{
	/// <summary>
	/// For bug when deserializing DateTimeOffset type, we need to set custom Converter
	/// </summary>

	public class DateTimeOffsetContractResolver : DefaultContractResolver
    {
        protected override JsonContract CreateContract(Type objectType)
        {
            JsonContract contract = base.CreateContract(objectType);
            if (objectType == typeof(DateTimeOffset) || objectType == typeof(DateTimeOffset?))
            {
                contract.Converter = new DateTimeOffsetConverter();
            }
            else if(objectType == typeof(Byte[]))
            {
                contract.Converter = new Converters.ByteArrayConverter();
            }
            return contract;
        }
    }
}
