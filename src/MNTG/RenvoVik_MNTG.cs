/*
 * Declares the shared enums and data structs that the DTOs fill, and Settings, a static holder of
 * app, environment and market configuration. Until Initialize runs, EnvType is SAND (value 0), so
 * ENV.getBaseURL picks the sand URL. MarketID is 0 at that point, which matches no market in
 * ProductDTO.
 */
using System;
using System.Collections.Generic;
using MiniJSON;
using Gallerex.Impl;
using UnityEngine;

namespace Gallerex.MNTG
{
	public enum MARKET_TYPE {
        /// <summary>
        /// These values are cast to long and compared with market_id in product responses.
        /// </summary>
        APP_STORE = 1,
        GOOGLE_PLAY = 2
    };

	public enum ENV_TYPE {
		SAND = 0,
		TRIAL = 1,
		TRIAL2 = 2,
		EXPO = 3,
		PRODUCTION = 4
	};
	
	public struct FBUsers{
		public string pfuid;
		public string fbappuid;
	}
	
	public enum PlatformID {
		Gallerex = 1,
		Facebook = 2
	}
	
	public struct PlatformUsers {
	 	public long cuid;
	 	/// <summary>
	 	/// Keyed by pfid, with one platform user id per platform.
	 	/// </summary>
	 	public Dictionary<long, string> pfuids;
		public string appuid;
	}
	
	public struct Product {
		public long Serial;
		public string ProductID;
		public string Name;
		public long Price;
		public long Free;
		public long Amount;
	}
	
	public struct Balance {
		public long free;
		public long charge;
	}
	
	public struct PurchaseLimit {
		public long Age;
		public long Limit;
	}
	
	public enum TransactionStatus {
		NONE,
		PURCHASED
	};
	
	public class Settings {
		
		public static int AppID{ get; set;}
		public static string AppUID{ get; set; } // アプリのユーザIDを設定する。cuid使用のときは空
		public static int CurrentAppVersion{ get; set; } // アプリのバージョンを設定する。
		
		public static ENV_TYPE EnvType{ get; private set; }
		public static RuntimePlatform TargetPlatform{ get; private set; }
		public static long MarketID { get; private set; }
		
		public static bool DebugPurchase { get; set; }
		public static bool ShowDebugLog { get; set; } // debug用の画面表示
		public static string DebugLogColor { get; set; }
		public static float NetworkTimeOut { get; set; }
		
		public static MARKET_TYPE marketType;

		public const int version = 0;

		public static bool IsNetworkDebug = false;
		
		/// <summary>
		/// Kept only to back Instance; every setting is static, so the object itself carries no
		/// state.
		/// </summary>
		private static Settings mInstance = null;
		
		/// <summary>
		/// Sets the default color only if none was set, so a color assigned before the first
		/// instance is created is kept.
		/// </summary>
		private Settings () {
			if (DebugLogColor == null) {
				DebugLogColor = "red";
			}
		}
		
		public static Settings Instance {
		    get {
				if(mInstance == null){
					mInstance = new Settings();
				}
				return mInstance;
			}
		}
		
		public static void Initialize (int appID, string appUID, RuntimePlatform targetPlatform, ENV_TYPE env) {
			Logger.Log ("Gallerex.MNTG Initialized");
			if(mInstance == null){
				mInstance = new Settings();
			}
			AppID = appID;
			AppUID = appUID;
			EnvType = env;
			TargetPlatform = targetPlatform;
			
			// MarketID is set only for iPhone and Android; on any other platform it keeps its
			// earlier value.
			if (targetPlatform == RuntimePlatform.IPhonePlayer) {
				MarketID = (long)MARKET_TYPE.APP_STORE;
			} else if (targetPlatform == RuntimePlatform.Android) {
				MarketID = (long)MARKET_TYPE.GOOGLE_PLAY;
			}
		}
	}
	
}
