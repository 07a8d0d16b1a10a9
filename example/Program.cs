/*
 * Sets up the SDK settings for app 12 and one user on Android in the SAND environment. It then
 * prints the service URLs and what each DTO reads from a literal JSON answer, and ends with the
 * message for one external error code. Settings.Initialize runs first because the base URL depends
 * on the environment it stores, and the balance's charge depends on the platform it stores.
 */
using System;
using Gallerex.Impl;
using Gallerex.MNTG;
using UnityEngine;

// Plays the game's part: sets the SDK up at start, then reads the service's answers.
class Program
{
	static void Main()
	{
		int appID = 12;
		string appUID = "player-0001";
		Settings.Initialize(appID, appUID, RuntimePlatform.Android, ENV_TYPE.SAND);

		Console.WriteLine("Base URL: " + ENV.getBaseURL());
		Console.WriteLine("Currency URL: " + string.Format(ENV.GET_CURRENCY, ENV.getBaseURL(), appID, appUID));

		// On Android the charge is currency 3, so this prints free 150, charge 500, then free 20,
		// charge 0.
		BalanceDTO balance = new BalanceDTO(@"{""currency_categories"":[
			{""currency_category_id"":1,""currencies"":[{""currency_id"":1,""currency_balance"":150},{""currency_id"":3,""currency_balance"":500}]},
			{""currency_category_id"":2,""currencies"":[{""currency_id"":1,""currency_balance"":20},{""currency_id"":3,""currency_balance"":0}]}]}");
		for (int i = 0; i < balance.Balances.Length; i++) {
			Console.WriteLine("Balance " + i + ": free " + balance.Balances[i].free + ", charge " + balance.Balances[i].charge);
		}

		MonthlyPurchaseLimitDTO limits = new MonthlyPurchaseLimitDTO();
		limits.Update(@"{""age_restrictions"":[{""age_until"":15,""purchase_limit"":5000},{""age_until"":19,""purchase_limit"":10000}]}");
		foreach (PurchaseLimit limit in limits.GetLimitList()) {
			Console.WriteLine("Age until " + limit.Age + ": limit " + limit.Limit);
		}

		TransactionDTO transaction = new TransactionDTO(@"{""status"":""purchased"",""transaction_id"":""tx-42"",""time"":1765400000,""rid"":""rid-7""}");
		Console.WriteLine("Transaction " + transaction.TransactionID + ": " + transaction.Status + " at " + transaction.Time + ", rid " + transaction.RID);

		Console.WriteLine(ErrorCode.GetErrorMessage(ErrorCode.ConvertCodeExToIn(-1005)));
	}
}
