/*
 * Feeds hand-written service answers to each DTO and checks the values it reads. Tests call
 * Settings.Initialize first where the platform or app id decides which entries a DTO keeps: the
 * charge currency, the product market or the app user. Three of the DTOs that are built empty and
 * filled by Update are then fed ErrorAnswer, to show that a failed answer clears what an earlier
 * one filled.
 */
using System.Collections.Generic;
using Gallerex.Impl;
using UnityEngine;
using Xunit;

namespace Gallerex.MNTG.Tests
{
	public class DTOTests
	{
		/// <summary>
		/// Carries an error key, so isOK is false for it; its code is the external one that
		/// SettingsTests maps to PURCHASE_SHORT_BALANCE_ERROR.
		/// </summary>
		const string ErrorAnswer = "{\"error\":{\"code\":10120105,\"message\":\"short balance\"}}";

		// The answers are written with ' for " to keep them readable.
		static string Json(string text)
		{
			// Every single quote becomes a double quote, so no value in these answers can hold an
			// apostrophe; ErrorAnswer passes through unchanged.
			return text.Replace('\'', '"');
		}

		[Theory]
		[InlineData(RuntimePlatform.IPhonePlayer, 20)]
		[InlineData(RuntimePlatform.Android, 30)]
		public void BalanceDTO_reads_free_and_the_platforms_charge_per_category(RuntimePlatform platform, long charge)
		{
			// Free is read from currency 1 (10), and charge from currency 2 on iPhone (20) or
			// currency 3 on Android (30); category 2 has only currency 1, so its charge is 0.
			Settings.Initialize(12, "user-1", platform, ENV_TYPE.SAND);
			BalanceDTO dto = new BalanceDTO(Json("{'currency_categories':["
				+ "{'currency_category_id':1,'currencies':[{'currency_id':1,'currency_balance':10},"
				+ "{'currency_id':2,'currency_balance':20},{'currency_id':3,'currency_balance':30}]},"
				+ "{'currency_category_id':2,'currencies':[{'currency_id':1,'currency_balance':5}]}]}"));

			Assert.True(dto.isOK());
			Assert.Equal(2, dto.Balances.Length);
			Assert.Equal(10, dto.Balances[0].free);
			Assert.Equal(charge, dto.Balances[0].charge);
			Assert.Equal(5, dto.Balances[1].free);
			Assert.Equal(0, dto.Balances[1].charge);
		}

		[Fact]
		public void BalanceDTO_error_answer_leaves_no_balances()
		{
			BalanceDTO dto = new BalanceDTO(ErrorAnswer);
			Assert.False(dto.isOK());
			// A failed answer leaves Balances null rather than an empty array.
			Assert.Null(dto.Balances);
		}

		[Theory]
		[InlineData("")]
		[InlineData("{'status':")]
		[InlineData(ErrorAnswer)]
		public void IsOK_is_false_for_empty_invalid_or_error_answers(string answer)
		{
			// The empty string and the cut-off object both parse to null, which fails isOK's null
			// check; ErrorAnswer parses but has the error key.
			TransactionDTO dto = new TransactionDTO(Json(answer));
			Assert.False(dto.isOK());
			Assert.Null(dto.TransactionID);
		}

		[Fact]
		public void ProductDTO_keeps_products_of_the_settings_market_only()
		{
			Settings.Initialize(12, "user-1", RuntimePlatform.Android, ENV_TYPE.SAND);
			ProductDTO dto = new ProductDTO();
			// Android's market is 2, so only the second market entry is kept; its first detail
			// amount becomes Free (3) and its second becomes Amount (120).
			dto.Update(Json("{'currency_products':[{'currency_product_id':7,'markets':["
				+ "{'market_id':1,'market_product_id':'ios.gem','currency_product_details':[{'currency_amount':1},{'currency_amount':100}]},"
				+ "{'market_id':2,'market_product_id':'android.gem','currency_product_details':[{'currency_amount':3},{'currency_amount':120}]}]}]}"));

			Product product = Assert.Single(dto.ProductList);
			Assert.Equal(7, product.Serial);
			Assert.Equal("android.gem", product.ProductID);
			Assert.Equal(3, product.Free);
			Assert.Equal(120, product.Amount);

			// A second Update replaces the list instead of adding to it.
			dto.Update(Json("{'currency_products':[{'currency_product_id':8,'markets':["
				+ "{'market_id':2,'market_product_id':'android.coin','currency_product_details':[{'currency_amount':0},{'currency_amount':50}]}]}]}"));
			Assert.Equal("android.coin", Assert.Single(dto.ProductList).ProductID);

			dto.Update(ErrorAnswer);
			Assert.Empty(dto.ProductList);
		}

		[Fact]
		public void MonthlyPurchaseLimitDTO_reads_age_and_limit_pairs()
		{
			MonthlyPurchaseLimitDTO dto = new MonthlyPurchaseLimitDTO();
			dto.Update(Json("{'age_restrictions':[{'age_until':15,'purchase_limit':5000},{'age_until':19,'purchase_limit':10000}]}"));

			List<PurchaseLimit> limits = dto.GetLimitList();
			Assert.Equal(2, limits.Count);
			Assert.Equal(15, limits[0].Age);
			Assert.Equal(5000, limits[0].Limit);
			Assert.Equal(19, limits[1].Age);
			Assert.Equal(10000, limits[1].Limit);
		}

		[Fact]
		public void TransactionDTO_reads_the_answers_fields()
		{
			TransactionDTO dto = new TransactionDTO(Json("{'status':'purchased','transaction_id':'t-1','time':1765400000,'rid':'r-1'}"));

			Assert.True(dto.isOK());
			Assert.Equal("purchased", dto.Status);
			Assert.Equal("t-1", dto.TransactionID);
			Assert.Equal(1765400000, dto.Time);
			Assert.Equal("r-1", dto.RID);
		}

		[Fact]
		public void AuthPlatformUsers_keeps_users_of_the_settings_app_and_empties_on_error()
		{
			Settings.Initialize(12, "user-1", RuntimePlatform.Android, ENV_TYPE.SAND);
			AuthPlatformUsers dto = new AuthPlatformUsers();
			// User 7 is kept because one of its apps is app 12, and appuid comes from that entry;
			// user 8 has only app 99 and is dropped. pfuids is keyed by pfid, not by position.
			dto.Update(Json("{'cusers':["
				+ "{'cuid':7,'pfs':[{'pfid':1,'pfuid':'g-7'},{'pfid':2,'pfuid':'fb-7'}],'apps':[{'appid':99,'appuid':'other'},{'appid':12,'appuid':'u-7'}]},"
				+ "{'cuid':8,'pfs':[{'pfid':1,'pfuid':'g-8'}],'apps':[{'appid':99,'appuid':'u-8'}]}]}"));

			PlatformUsers user = Assert.Single(dto.platformUsers);
			Assert.Equal(7, user.cuid);
			Assert.Equal("u-7", user.appuid);
			Assert.Equal(2, user.pfuids.Count);
			Assert.Equal("g-7", user.pfuids[1]);
			Assert.Equal("fb-7", user.pfuids[2]);

			dto.Update(ErrorAnswer);
			Assert.Empty(dto.platformUsers);
		}

		[Fact]
		public void AuthFBUsers_reads_pairs_and_empties_on_error()
		{
			AuthFBUsers dto = new AuthFBUsers();
			dto.Update(Json("{'fbusers':[{'pfuid':'p-1','fbappuid':'f-1'},{'pfuid':'p-2','fbappuid':'f-2'}]}"));

			Assert.Equal(2, dto.pfuids.Count);
			Assert.Equal("p-1", dto.pfuids[0].pfuid);
			Assert.Equal("f-2", dto.pfuids[1].fbappuid);

			dto.Update(ErrorAnswer);
			Assert.Empty(dto.pfuids);
		}
	}
}
