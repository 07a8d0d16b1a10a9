/*
 * Keeps a service answer parsed into a dictionary for derived DTOs; isOK holds only when the
 * answer parsed and has no error key.
 */
using System.Collections;

namespace Gallerex.Impl
{
	public class BaseDTO
	{
		protected IDictionary deserializedData;

		protected void Update(string json)
		{
			deserializedData = (IDictionary)MiniJSON.Json.Deserialize(json);
		}

		public bool isOK()
		{
			return deserializedData != null && !deserializedData.Contains("error");
		}
	}
}
