/*
 * Builds PlatformUsers entries from the cusers array of a JSON response, keeping only users linked
 * to the current Settings.AppID.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.MNTG;

namespace Gallerex.Impl
{
	class AuthPlatformUsers : BaseDTO
	{
		internal List<PlatformUsers> platformUsers = new List<PlatformUsers>();
		
		internal AuthPlatformUsers () {
			
		}
		
		internal void Update(string json)
		{
			platformUsers.Clear();
			base.Update(json);
			if (!isOK()) {
				return;
			}

			foreach (IDictionary platformUser in ((IList)deserializedData["cusers"])) {
				// Each user gets a new map keyed by pfid, and a pfid repeated within one user
				// makes Add throw.
				Dictionary<long, string> pfuiddic = new Dictionary<long, string>();
				foreach (IDictionary pfuidData in (IList)platformUser["pfs"]) {
					long pfid = (long)pfuidData["pfid"];
					string pfuid = (string)pfuidData["pfuid"];
					pfuiddic.Add(pfid, pfuid);
				}
				foreach (IDictionary appuidData in (IList)platformUser["apps"]) {
					// Only the first apps entry matching AppID yields an entry, because break
					// stops further matches; users with no match are dropped.
					if ((long)appuidData["appid"] == Settings.AppID) {
						string appuid = (string)appuidData["appuid"];
						PlatformUsers data = new PlatformUsers();
						data.cuid = (long)platformUser["cuid"];
						data.appuid = appuid;
						data.pfuids = pfuiddic;
						platformUsers.Add(data);
						break;
					}
				}
			}
		}
	}
}
