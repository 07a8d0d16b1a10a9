/*
 * Checks that Settings.Initialize stores its arguments and derives the market id from the
 * platform, that ENV.getBaseURL follows the stored environment, and how ErrorCode maps external
 * codes and finds messages.
 */
using Gallerex.MNTG;
using UnityEngine;
using Xunit;

// Settings is process-wide static state: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gallerex.MNTG.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void Initialize_stores_settings_and_market_of_platform()
		{
			Settings.Initialize(12, "user-1", RuntimePlatform.IPhonePlayer, ENV_TYPE.TRIAL);
			Assert.Equal(12, Settings.AppID);
			Assert.Equal("user-1", Settings.AppUID);
			Assert.Equal(ENV_TYPE.TRIAL, Settings.EnvType);
			Assert.Equal(RuntimePlatform.IPhonePlayer, Settings.TargetPlatform);
			// IPhonePlayer gives market 1 and Android gives market 2, the market_id values that
			// ProductDTO filters on; a second Initialize overwrites the first.
			Assert.Equal(1, Settings.MarketID);

			Settings.Initialize(12, "user-1", RuntimePlatform.Android, ENV_TYPE.TRIAL);
			Assert.Equal(RuntimePlatform.Android, Settings.TargetPlatform);
			Assert.Equal(2, Settings.MarketID);
		}

		/// <summary>
		/// EXPO and PRODUCTION share one URL; the other environments each have their own.
		/// </summary>
		[Theory]
		[InlineData(ENV_TYPE.SAND, "http://api.sand.service.example")]
		[InlineData(ENV_TYPE.TRIAL, "http://api.trial.service.example")]
		[InlineData(ENV_TYPE.TRIAL2, "http://api.trial2.service.example")]
		[InlineData(ENV_TYPE.EXPO, "https://api.prod.service.example")]
		[InlineData(ENV_TYPE.PRODUCTION, "https://api.prod.service.example")]
		public void GetBaseURL_gives_the_url_of_each_environment(ENV_TYPE env, string url)
		{
			Settings.Initialize(12, "user-1", RuntimePlatform.Android, env);
			Assert.Equal(url, ENV.getBaseURL());
		}

		[Fact]
		public void ErrorCode_maps_external_codes_and_gives_messages()
		{
			Assert.Equal(ErrorCode.PURCHASE_USER_CANCEL, ErrorCode.ConvertCodeExToIn(-1005));
			Assert.Equal(ErrorCode.PURCHASE_SHORT_BALANCE_ERROR, ErrorCode.ConvertCodeExToIn(10120105));
			// An external code with no mapping falls back to UNDEFINED_ERROR rather than failing.
			Assert.Equal(ErrorCode.UNDEFINED_ERROR, ErrorCode.ConvertCodeExToIn(424242));

			Assert.Equal("残高不足エラーです", ErrorCode.GetErrorMessage(ErrorCode.PURCHASE_SHORT_BALANCE_ERROR));
			// An internal value with no message also gets a fallback text.
			Assert.Equal("不明なエラーコードです", ErrorCode.GetErrorMessage(424242));
		}
	}
}
