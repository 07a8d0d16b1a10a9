/*
 * Supplies the API base URL for the configured environment and a format template for each
 * endpoint, where {0} is that base URL.
 */
using Gallerex.Impl;

namespace Gallerex.MNTG
{
	public class ENV
	{
		private static string SAND_URL = "http://api.sand.service.example";
		private static string TRIAL_URL = "http://api.trial.service.example";
		private static string TRIAL2_URL = "http://api.trial2.service.example";
		private static string PROD_URL = "https://api.prod.service.example";
		
		/// <summary>
		/// Currency ids compared with currency_id in BalanceDTO; they are const so they can serve
		/// as case labels.
		/// </summary>
		public const int CURRENCY_FREE = 1;
		public const int CURRENCY_IPHONE = 2;
		public const int CURRENCY_ANDROID = 3;
		
		internal const string AUTH_SESSION = "{0}/auth/csessions";
		internal const string AUTH_USERS = "{0}/auth/cusers?pfid={1}{2}";
		/// <summary>
		/// Starts with '&amp;', so copies followed by ids can be joined into the {2} slot after the
		/// pfid query, as in &amp;pfuids[]=a&amp;pfuids[]=b.
		/// </summary>
		internal const string AUTH_USERS_VALUE = "&pfuids[]=";
		internal const string AUTH_FBAPP_USERS = "{0}/auth/fbappusers?fbappid={1}{2}";
		internal const string AUTH_FBAPP_USERS_VALUE = "&fbappuids[]=";
		internal const string GET_PRODUCT = "{0}/currency/apps/{1}/currency_products";
		public const string GET_CURRENCY = "{0}/currency/apps/{1}/appusers/{2}";
		public const string GET_MONTHLY_PURCHASE_LIMIT = "{0}/currency/apps/{1}/age_restrictions";
		public const string CREATE_TRANSACTION_URL = "{0}/currency/apps/{1}/appusers/{2}/transactions";
		public const string PURCHASE_URL = "{0}/currency/apps/{1}/appusers/{2}/transactions/{3}";
		public const string GET_APP_VERSION_URL = "{0}/app_version/apps/{1}?market_id={2}";
		
		private ENV () {
		}
		
		public static string getBaseURL () {
			// EXPO and PRODUCTION share the production URL; an EnvType outside the enum returns
			// null, and string formatting turns that into an empty {0}.
			switch (Settings.EnvType) {
			case ENV_TYPE.SAND:
				return SAND_URL;
			case ENV_TYPE.TRIAL:
				return TRIAL_URL;
			case ENV_TYPE.TRIAL2:
				return TRIAL2_URL;
			case ENV_TYPE.EXPO:
			case ENV_TYPE.PRODUCTION:
				return PROD_URL;
			default:
				return null;
			}
		}
	}
}
