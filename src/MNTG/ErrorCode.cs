/*
 * Defines internal error codes, maps codes returned by the store or the server onto them, and
 * looks up a Japanese message for each. ConvertCodeExToIn and GetErrorMessage can be chained: the
 * first turns an external code into an internal one, and the second turns that into text. Both
 * fall back to UNDEFINED_ERROR, so an unknown code ends with the undefined-error message rather
 * than an exception.
 */
using System;
using System.Collections.Generic;

namespace Gallerex.MNTG
{
	public class ErrorCode
	{
		// in   ex
		public static readonly long CONNECTION_ERROR = 39990000; // 通信エラー
		public static readonly long TIMEOUT_ERROR = 39990001; // 通信のタイムアウトエラー
		public static readonly long VAILID_ERROR = 39990002; // パラメータエラー バリデーションエラー
		public static readonly long SDK_INIT_ERROR = 39990003; // SDK初期化前の実行エラー
		public static readonly long SDK_BANKINIT_ERROR = 39990004; // 仮想通貨初期化前の実行エラー
		public static readonly long UNKNOWN_ERROR = 39999998; // 想定外のエラーです
		public static readonly long UNDEFINED_ERROR = 39999999; // 定義されていない
		// ex
		[Obsolete("CONNECTION_ERROR", false)]
		public static readonly long NETWORK_ERROR = 500; // 旧内部エラー通信エラー
		public static readonly long API_INPUT_ERROR = 30000000; // インプットエラー
		public static readonly long API_TIMEOUT_ERROR = 30000001; // API毎のタイムアウトエラー

		public static readonly long AUTH_SESSION_FAILED_ERROR = 30010101; //セッション作成失敗
		public static readonly long AUTH_DATA_INVALID_ERROR = 30010102; // PF情報とアプリ情報が不一致
		public static readonly long AUTH_CANNOT_GET_DATA_ERROR = 30010103; // 外部PF API エラー
		public static readonly long AUTH_INVALID_PFUID_ERROR = 30010104; // P pfidが別のuserと紐づいていてエラー
		public static readonly long AUTH_INVALID_APPUID_ERROR = 30010105; // P  appuidが別のuserと紐づいていてエラー
		public static readonly long AUTH_NULL_PFUID_ERROR = 30010106; // P  存在しないcommonユーザ

		public static readonly long PURCHASE_NOT_FINISH_ERROR = 30020101; // 購入処理未終了
		public static readonly long PURCHASE_ID_ERROR = 30020102; // purchase_id呼び出しエラー
		public static readonly long PURCHASE_DUPLICATE_ORDER_ERROR = 30020103; // purchase_id重複エラー
		public static readonly long PURCHASE_UPDATE_FAILED_ERROR = 30020104; // 残高レコード更新失敗
		public static readonly long PURCHASE_SHORT_BALANCE_ERROR = 30020105; // 残高不足
		public static readonly long PURCHASE_NO_ITEM_ERROR = 30020106; // 購入者がもっているマーケット商品に対応する仮想通貨商品がない
		public static readonly long PURCHASE_NOT_RIGHT_RECEIPT_DATA = 30020107;
		public static readonly long PURCHASE_NOT_RESTART_DATA = 30020108;
		public static readonly long PURCHASE_CONSUME_NOT_FINISH_ERROR = 30020109;
		// Android時のみの購入時エラー
		public static readonly long PURCHASE_USER_CANCEL = 37000000; // ストア決得の途中でユーザーによってキャンセルされた場合	
		public static readonly long PURCHASE_ERROR = 37000001; // ストア決済に失敗した場合
		
		/// <summary>
		/// Maps internal codes to display messages. The collection initializer calls Add, so a
		/// duplicate key would throw when the class is first used; as written, each code appears
		/// once.
		/// </summary>
		static Dictionary<long, string> ErrorDetail = new Dictionary<long, string>(){
			{SDK_INIT_ERROR, "SDKの初期化が行われていません"}, // SDK初期化前の実行エラー
			{SDK_BANKINIT_ERROR, "仮想通貨の初期化が行われていません"}, // 仮想通貨初期化前の実行エラー
			{UNDEFINED_ERROR, "不明なエラーコードです"}, // 定義されていない
			{UNKNOWN_ERROR, "想定外のエラーです"}, // 想定外のエラーです
			{CONNECTION_ERROR, "通信エラーです"}, //  通信エラー
			{NETWORK_ERROR, "通信エラーです"}, //  旧内部エラー通信エラー
			{TIMEOUT_ERROR, "通信中のタイムアウトエラーです"}, // 通信のタイムアウトエラー
			{API_TIMEOUT_ERROR, "API通信中のタイムアウトエラーです"}, // API

			{API_INPUT_ERROR, "入力チェックエラーです"}, // インプットエラー
			{VAILID_ERROR, "パラメータエラー/バリデーションエラー"}, // パラメータエラー バリデーションエラー

			{PURCHASE_NOT_FINISH_ERROR, "購入処理未終了です"}, // 購入処理未終了
			{PURCHASE_CONSUME_NOT_FINISH_ERROR, "consume処理に失敗しました"},

			{AUTH_SESSION_FAILED_ERROR, "セッションID作成に失敗しました"}, //セッション作成失敗
			{AUTH_DATA_INVALID_ERROR, "PF情報とアプリ情報が一致しません"}, // PF情報とアプリ情報が不一致
			{AUTH_CANNOT_GET_DATA_ERROR, "外部PFユーザ情報を取得できません"}, // 外部PF API エラー
			{AUTH_INVALID_PFUID_ERROR, "既に他のpfuidと紐付いています"}, // ユーザAPI: pfidが別のuserと紐づいていてエラー
			{AUTH_INVALID_APPUID_ERROR, "既に他のappuidと紐付いています"}, // ユーザAPI: appuidが別のuserと紐づいていてエラー
			{AUTH_NULL_PFUID_ERROR, "存在しない共通ユーザIDです"}, // 存在しないcommonユーザ

			{PURCHASE_ID_ERROR, "注文ID取得エラーです"}, // purchase_id呼び出しエラー
			{PURCHASE_DUPLICATE_ORDER_ERROR, "二重注文エラーです"}, // purchase_id重複エラー
			{PURCHASE_UPDATE_FAILED_ERROR, "残高レコード更新エラーです"}, // 残高レコード更新失敗
			{PURCHASE_SHORT_BALANCE_ERROR, "残高不足エラーです"}, // 残高不足
			{PURCHASE_NO_ITEM_ERROR, "マーケット商品に対応する仮想通貨商品がありません"}, // 購入者がもっている仮想通貨商品がマーケット商品に対応しない
			{PURCHASE_NOT_RIGHT_RECEIPT_DATA, "不正なレシートIDです"},
			{PURCHASE_NOT_RESTART_DATA, "再購入対象のデータがありません"},
			//android特有の購入時エラー
			{PURCHASE_USER_CANCEL, "ストア決済の途中でユーザーによってキャンセルされました"}, // ユーザーによってキャンセルされた場合
			{PURCHASE_ERROR, "ストア決済に失敗しました"}, // ストア決済失敗
		};

		/// <summary>
		/// Maps external codes to internal ones. Many keys share a value, but keys must stay
		/// distinct for the same reason as above. Negative keys map only to PURCHASE_USER_CANCEL or
		/// PURCHASE_ERROR, for example -1005 to the first and -1006 to the second. Server codes in
		/// the 1002xxxx, 1011xxxx, 1012xxxx and 1021xxxx ranges map to input, auth, timeout and
		/// purchase codes. No key maps to PURCHASE_NOT_FINISH_ERROR, PURCHASE_NOT_RESTART_DATA or
		/// PURCHASE_CONSUME_NOT_FINISH_ERROR.
		/// </summary>
		public static readonly Dictionary<long, long> errorCodeTable = new Dictionary<long, long>(){
			{-1, PURCHASE_USER_CANCEL},
			{-1005, PURCHASE_USER_CANCEL},
			{-1000, PURCHASE_ERROR},
			{-1001, PURCHASE_ERROR},
			{-1002, PURCHASE_ERROR},
			{-1003, PURCHASE_ERROR},
			{-1004, PURCHASE_ERROR},
			{-1006, PURCHASE_ERROR},
			{-1007, PURCHASE_ERROR},
			{-1008, PURCHASE_ERROR},
			{-1009, PURCHASE_ERROR},
			{-1010, PURCHASE_ERROR},
			{10020100, API_INPUT_ERROR},
			{10020101, AUTH_SESSION_FAILED_ERROR},
			{10020102, AUTH_DATA_INVALID_ERROR},
			{10020103, AUTH_CANNOT_GET_DATA_ERROR},
			{10020104, AUTH_INVALID_PFUID_ERROR},
			{10020105, AUTH_INVALID_APPUID_ERROR},
			{10020106, AUTH_NULL_PFUID_ERROR},
			{10110100, API_INPUT_ERROR},
			{10120101, API_TIMEOUT_ERROR},
			{10120102, PURCHASE_ID_ERROR},
			{10120103, PURCHASE_DUPLICATE_ORDER_ERROR},
			{10120104, PURCHASE_UPDATE_FAILED_ERROR},
			{10120105, PURCHASE_SHORT_BALANCE_ERROR},
			{10120106, PURCHASE_NO_ITEM_ERROR},
			{10120107, PURCHASE_NOT_RIGHT_RECEIPT_DATA},
			{10210100, API_INPUT_ERROR}
		};
		
		
		private ErrorCode (){}
		
		/// <summary>
		/// Looks exCode up in errorCodeTable: 10120105 returns PURCHASE_SHORT_BALANCE_ERROR
		/// (30020105), while an unlisted code such as 500 returns UNDEFINED_ERROR, not
		/// NETWORK_ERROR.
		/// </summary>
		public static long ConvertCodeExToIn(long exCode){
			long value = 0;
			if (errorCodeTable.TryGetValue(exCode, out value)) {
				return value;
			}
			return UNDEFINED_ERROR;
		}
		
		/// <summary>
		/// Returns the message for inCode. A code with no entry, including an external code passed
		/// without conversion, gets the UNDEFINED_ERROR message, so unlisted codes never produce
		/// null.
		/// </summary>
		public static string GetErrorMessage(long inCode){
			string detail = null;
			if (ErrorDetail.TryGetValue(inCode, out detail)) {
				return detail;
			}
			return ErrorDetail[UNDEFINED_ERROR];
		}
	}
}
