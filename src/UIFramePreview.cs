/*
 * While enabled, cycles a frame image through UIFrameManager's sprite_HaveFrame02 sprites and sets
 * two groups of twinkle images to the matching entries in the shared colour tables, advancing
 * every fAnimationGapTime seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UIFramePreview : MonoBehaviour
{
	public UIFrameManager	_uiFrameManager;

	public Image	_image_Frame;
	public Image[]	image_Twinkle01;
	public Image[]	image_Twinkle02;

	public float	fAnimationGapTime;

	void OnEnable ()
	{
		// Each enable starts a loop from frame 0.
		StartCoroutine(PlayAnimation_Loop(fAnimationGapTime));
	}

	/// <summary>
	/// Frames loop forward and wrap to 0. Both colour arrays need at least as many entries as
	/// sprite_HaveFrame02.
	/// </summary>
	IEnumerator PlayAnimation_Loop(float _gapTime)
	{
		int	iFrameIndex = 0;

		while(true)
		{
			_image_Frame.sprite = _uiFrameManager.sprite_HaveFrame02[iFrameIndex];

			for(int i=0; i<image_Twinkle01.Length; i++)
				image_Twinkle01[i].color = UIFrameManager.color_FrameTwinkle02_01[iFrameIndex];
			
			for(int i=0; i<image_Twinkle02.Length; i++)
				image_Twinkle02[i].color = UIFrameManager.color_FrameTwinkle02_02[iFrameIndex];

			yield return new WaitForSeconds(_gapTime);

			iFrameIndex++;

			// With four sprites, the index runs 0, 1, 2, 3 and then back to 0.
			if(iFrameIndex >= _uiFrameManager.sprite_HaveFrame02.Length)
			{
				iFrameIndex = 0;
			}
		}
	}

}
