/*
 * Response packet with message fields. REFAIL starts as an empty list, so it is non-null even when
 * the JSON omits it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Spring.Comms.Request
{
	public class SendPixBoxPackageResponse : DataPacket
	{
		public List<string> REFAIL = new List<string>();
        public string PPID { get; set; }
        [JsonProperty(PropertyName = "PLO")]
        public string PLO { get; set; }
        public string PLOH { get; set; }

	}
}
