// Stands in for the phone plugin's native ad view: no ad content here, the load is logged.
using UnityEngine;

public class NativeAds
{
	public enum GRAVITY { GRAVITY_TOP }

	static readonly NativeAds instance = new NativeAds();

	public static NativeAds Instance() => instance;

	public void LoadAdContent() => Debug.Log("NativeAds.LoadAdContent");
}
