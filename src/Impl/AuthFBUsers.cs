/*
 * Turns a JSON response into FBUsers pairs: the list is emptied after base.Update, and when isOK
 * passes, each row of the fbusers array adds one pfuid and fbappuid entry.
 */
using System.Collections;
using System.Collections.Generic;
using Gallerex.MNTG;

namespace Gallerex.Impl
{
	class AuthFBUsers : BaseDTO
	{
		internal List<FBUsers> pfuids = new List<FBUsers>();
		
		internal AuthFBUsers () {
			
		}
		
		internal void Update(string json)
		{
			base.Update(json);
			
			pfuids.Clear();
			if (!isOK()) {
				return;
			}
			FBUsers pfuid;
			foreach (IDictionary row in (IList)deserializedData["fbusers"]) {
				pfuid = new FBUsers();
				pfuid.pfuid = (string)row["pfuid"];
				pfuid.fbappuid = (string)row["fbappuid"];
				pfuids.Add(pfuid);
			}
		}
	}
}
