/*
 * Turns the age_restrictions array of a JSON response into PurchaseLimit entries pairing age_until
 * with purchase_limit; the list is cleared before parsing, so a failed response leaves it empty.
 */
using System.Collections.Generic;

using Gallerex.MNTG;

namespace Gallerex.Impl
{
	public class MonthlyPurchaseLimitDTO : BaseDTO
	{
		private List<PurchaseLimit> limitList = new List<PurchaseLimit>();
		
		public MonthlyPurchaseLimitDTO()
		{
			
		}
		
		public void Update(string json)
		{
			limitList.Clear();
			base.Update(json);
			if (!isOK()) {
				return;
			}
			PurchaseLimit limit;
			foreach (System.Collections.IDictionary row in (System.Collections.IList)deserializedData["age_restrictions"]) {
				limit = new PurchaseLimit();
				limit.Age = (long)row["age_until"];
				limit.Limit = (long)row["purchase_limit"];
				limitList.Add(limit);
			}
		}
		
		public List<PurchaseLimit> GetLimitList()
		{
			// Returns the live list, so a later Update call changes what callers already hold.
			return limitList;
		}
	}
}
