/*
 * Stores t_transform's starting local position at Start. PlayAnimation cycles sprite_Image
 * endlessly through SpriteManager's frames for iDecoIndex, holding each frame for 0.22 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DecoObject : MonoBehaviour
{
	public int iDecoType;
	
	public int iDecoIndex;
	
	public Transform t_transform;
	
	[HideInInspector]
	public Vector3 v3_originPos;
	
	public Image sprite_Image;
	
	// Use this for initialization
	void Start ()
	{
		v3_originPos = t_transform.localPosition;
	}
	
	IEnumerator PlayAnimation()
	{
		float fDelay = 0.22f;
		Sprite[] spriteImage = SpriteManager._incetance.c_HaveBackDeco[iDecoIndex].sprite_HaveBackDeco;
		
		while(true)
		{
			for(int i=0; i<spriteImage.Length; i++)
			{
				sprite_Image.sprite = spriteImage[i];
				// Resizes the image to each frame's own pixel size.
				sprite_Image.SetNativeSize();
				
				yield return new WaitForSeconds (fDelay);
			}
		}
	}
}
