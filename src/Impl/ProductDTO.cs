/*
 * Builds the product list from currency_products, keeping one Product per market entry whose
 * market_id equals Settings.MarketID.
 */
using System.Collections;
using System.Collections.Generic;

using Gallerex.MNTG;

namespace Gallerex.Impl
{
	public class ProductDTO :BaseDTO
	{
		internal List<Product> ProductList = new List<Product>();

		internal ProductDTO () {
		}
		
		internal void Update(string json)
		{
			base.Update(json);
			ProductList.Clear();
			if (!isOK()) {
				return;
			}
			Product product;
			foreach (IDictionary row in (IList)deserializedData["currency_products"]) {
				long serial = (long)row["currency_product_id"];
				foreach (IDictionary market in (IList)row["markets"]) {
					if (Settings.MarketID == (long)market["market_id"]) {
						// Name and Price are left at their defaults.
						product = new Product();
						product.Serial = serial;
						product.ProductID = (string)market["market_product_id"];
						// Needs at least two currency_product_details: index 0 gives Free and
						// index 1 gives Amount, so their order in the response decides which is
						// which.
						product.Free = (long)((IDictionary)((IList)market["currency_product_details"])[0])["currency_amount"];
						product.Amount = (long)((IDictionary)((IList)market["currency_product_details"])[1])["currency_amount"];
						ProductList.Add(product);
					}
				}
			}
		}
	}
}
