/*
 * Reads the status, id, time and rid of a transaction response into fields; when isOK fails they
 * stay null or zero.
 */
using Gallerex.MNTG;
using MiniJSON;

namespace Gallerex.Impl
{
	public class TransactionDTO :BaseDTO
	{
		public string Status;
		public string TransactionID;	
		public long Time;
		public string RID;

		public TransactionDTO (string json)
		{
			Update(json);
			if (!isOK ()) {
				return;
			}
			Status = (string)deserializedData ["status"];
			TransactionID = (string)deserializedData ["transaction_id"];
			Time = (long)deserializedData ["time"];
			RID = (string)deserializedData ["rid"];
		}
	}
}
