// Stand-in for the ads manager plug-in: no ad network is here, so each call logs what it would show or hide.
using UnityEngine;

public enum GameState { LEVEL_FAIL }

public class DaldaLorAdsManager
{
	public static DaldaLorAdsManager Instance = new DaldaLorAdsManager();

	public void ShowAd(GameState state) { Debug.Log("ad: " + state); }
	public void ShowAppodeal() { Debug.Log("ad: full screen"); }
	public void ShowGplus() { Debug.Log("ad: show G+ button"); }
	public void HideGplus() { Debug.Log("ad: hide G+ button"); }
}
