/*
 * At start, sets the scaler's match to the width/height ratio, e.g. 0.75 at 1536x2048, or to 0
 * when the ratio is below 0.6.
 */
using UnityEngine.UI;
using UnityEngine;

public class CanvasSizeMaker : MonoBehaviour 
{
	public CanvasScaler _canvasScaler; 
	void Start () 
	{
		float fScreenScale = (float)Screen.width / Screen.height;
		if(fScreenScale >= 0.6f)
		{
			_canvasScaler.matchWidthOrHeight = fScreenScale;
		}
		else
		{
			_canvasScaler.matchWidthOrHeight = 0f;
		}
	}
}
