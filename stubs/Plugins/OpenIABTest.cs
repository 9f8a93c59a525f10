// Stand-in for the in-app billing plugin that StoreSection sends its purchases to, by name, on the
// scene object "OpenIABTest". There is no store here: every purchase is refused as not paid and
// grants nothing. Only a test's own call sets paid; then a purchase grants what the store and the
// game read: BuyLife<N> adds N to "Life", BuyGun<N> sets "GUN" ("GUN2" .. "GUN4") to 1.
using System;
using UnityEngine;

public class OpenIABTest : MonoBehaviour {

	public static bool paid;

	void BuyLifeOne () { Buy("BuyLifeOne", "Life", 1); }
	void BuyLifeTwo () { Buy("BuyLifeTwo", "Life", 2); }
	void BuyLifeThree () { Buy("BuyLifeThree", "Life", 3); }
	void BuyLifeFour () { Buy("BuyLifeFour", "Life", 4); }
	void BuyLifeFive () { Buy("BuyLifeFive", "Life", 5); }
	void BuyGunOne () { Buy("BuyGunOne", "GUN", 0); }
	void BuyGunTwo () { Buy("BuyGunTwo", "GUN2", 0); }
	void BuyGunThree () { Buy("BuyGunThree", "GUN3", 0); }
	void BuyGunFour () { Buy("BuyGunFour", "GUN4", 0); }

	// lives: how many lives the offer adds; 0 for a gun, whose key is set to 1.
	void Buy (string method, string key, int lives) {
		if (!paid) {
			Console.WriteLine("purchase " + method + " refused: not paid");
			return;
		}
		PlayerPrefs.SetInt(key, lives > 0 ? PlayerPrefs.GetInt(key) + lives : 1);
	}
}
