/*
 * Stores the screen size once. Only the first SetInit call takes effect, and later calls are
 * ignored.
 */
using UnityEngine;

public class GlobalCameraInfo : MonoBehaviour
{

	public static int screenWidth = 0;
	public static int screenHeight;
	public static bool screenInitFlg;
	
	public static void SetInit(int _width, int _heiht)
	{
		if (screenInitFlg) {
			return;
		}

		screenWidth = _width;
		screenHeight = _heiht;
		screenInitFlg = true;
	}
}
