/*
 * Shows the GameObjects in g_AnimationImage one at a time as frames when enabled: type 0 plays the
 * sequence once after fStartDelay, type 2 hides them all and then cycles forever without any
 * delay, and other types do nothing.
 */
using UnityEngine;
using System.Collections;

public class Animation2d : MonoBehaviour {
	public int iAnimationType;
	public float fAnimationGapTime;
	public float fStartDelay;
	public GameObject[] g_AnimationImage;
	void OnEnable () 
	{
		if(iAnimationType == 0)
		{
			StartCoroutine(PlayAnimation(fAnimationGapTime));
		}
		else if(iAnimationType == 2)
		{
			for(int i=0; i<g_AnimationImage.Length;i++)
			{
				g_AnimationImage[i].SetActive(false);
			}

			StartCoroutine(PlayAnimation_Loop(fAnimationGapTime));
		}
	}
	
	IEnumerator PlayAnimation(float _gapTime)
	{
		yield return new WaitForSeconds(fStartDelay);

		// E.g. 3 frames, delay 1 and gap 0.5: the frames appear at 1.0, 1.5 and 2.0 s, and the
		// last one hides at 2.5 s.
		for(int i=0; i<g_AnimationImage.Length;i++)
		{
			if(i >= 1)
			{
				g_AnimationImage[i-1].SetActive(false);
			}
			
			g_AnimationImage[i].SetActive(true);
			
			yield return new WaitForSeconds(_gapTime);
		}

		// Needs at least one frame, because an empty array indexes -1 here.
		g_AnimationImage[g_AnimationImage.Length-1].SetActive(false);
	}
	
	IEnumerator PlayAnimation_Loop(float _gapTime)
	{
		int iIndex = 0;
		while(true)
		{
			g_AnimationImage[iIndex].SetActive(true);
			
			yield return new WaitForSeconds(_gapTime);
			
			g_AnimationImage[iIndex].SetActive(false);
			
			iIndex ++;

			if(iIndex >= g_AnimationImage.Length)
			{
				iIndex = 0;
			}
		}
	}
}
