/*
 * Parses a balance response into one Balance per currency category, in response order, and splits
 * each category into free and platform-charged amounts.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.MNTG;

namespace Gallerex.Impl
{
	public class BalanceDTO : BaseDTO
	{
		private Balance[] balances;

		public Balance[] Balances { 
			get { return balances; } 
		}

		public BalanceDTO (string json)
		{
			// Parses the JSON directly rather than through base.Update; if isOK fails, balances
			// stays null and Balances returns null.
			deserializedData = (IDictionary)MiniJSON.Json.Deserialize (json);
			if (!isOK ()) {
				return;
			}
			int count = ((IList)deserializedData ["currency_categories"]).Count;
			balances = new Balance[count];
			int index = -1;
			foreach (IDictionary row in (IList)deserializedData["currency_categories"]) {
				index++;
				long categoryID = (long)row ["currency_category_id"];
				// Balance is a struct, but indexing the array reaches the element itself, so the
				// field writes below change the stored value.
				balances [index] = new Balance ();
				foreach (IDictionary data in (IList)row["currencies"]) {
					long currencyID = (long)data ["currency_id"];
					long amount = (long)data ["currency_balance"];
					switch (currencyID) {
					case ENV.CURRENCY_FREE:
						balances [index].free = amount; 
						break;
					// Charge comes only from the currency of the running platform: on iPhone, id 2
					// sets charge and id 3 is ignored.
					case ENV.CURRENCY_IPHONE:
						if (Settings.TargetPlatform == UnityEngine.RuntimePlatform.IPhonePlayer) {
							balances [index].charge = amount; 
						}
						break;
					case ENV.CURRENCY_ANDROID:
						if (Settings.TargetPlatform == UnityEngine.RuntimePlatform.Android) {
							balances [index].charge = amount; 
						}
						break;
					}
				}
			}
		}
	}
}
