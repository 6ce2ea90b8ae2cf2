using UnityEngine;

/// <summary>
/// Sizes a button from its design size on a reference screen. The same four steps as Lvl1Gui's
/// own, shared: buttoncalculations leaves its results in the static values.
/// </summary>
public class Guitexscale {

	public static float xval;
	public static float xdashval;
	public static float ydashval;
	public static float zval;

	static void xfun(float buttonwidth,float buttonheight)
	{
		xval=buttonwidth/buttonheight;
	}

	static void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval=(buttonwidth*minscreen)/pageres;
	}

	static void ydashfun(float minscreen,float xdashval)
	{
		ydashval=minscreen/xdashval;
	}

	static void zfun()
	{
		zval=xval*ydashval;
	}

	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
}
