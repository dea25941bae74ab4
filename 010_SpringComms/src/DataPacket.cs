/*
 * Base class for the request and response packets: each serializes itself to JSON with
 * Newtonsoft.Json and keeps that text in EncodedData, which RequestManager then encrypts and
 * sends.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;

namespace Spring.Comms
{
	public class DataPacket
	{
		[JsonIgnore] private string encodedData = "";
		[JsonIgnore] internal string EncodedData { get { return encodedData; } set { encodedData = value; } }

		[JsonIgnore] private string publicKey = "";
		[JsonIgnore] internal string PublicKey { get { return publicKey; } set { publicKey = value; } }

		public virtual string SerializeJSON()
		{
			EncodedData = JsonConvert.SerializeObject (this);
			return EncodedData;
		}

		/// <summary>
		/// TypeNameHandling.Auto adds a $type entry wherever a value's runtime type differs from
		/// its declared type.
		/// </summary>
		public virtual string DeepSerializeJSON()
		{
			var inSetting = new JsonSerializerSettings ();
			inSetting.TypeNameHandling = TypeNameHandling.Auto;
			EncodedData = JsonConvert.SerializeObject (this, Formatting.None, inSetting);
			return EncodedData;
		}


		public virtual string DeserializeJSON(string json)
		{
			EncodedData = json;
			return "";
		}
	}
}
