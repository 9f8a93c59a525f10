// Stand-in for the ad network's interstitial plugin: there is no ad network here. When the
// component starts it prints "ad interstitial" on standard output, and does nothing more.
using System;
using UnityEngine;

public class AdmobInterstitial : MonoBehaviour {

	void Start () {
		Console.WriteLine("ad interstitial");
	}
}
