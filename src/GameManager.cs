using UnityEngine;
using System.Collections;

/// <summary>
/// Runs the basic studio's decorations: type 1 cycles its frames, type 2 moves up and down.
/// </summary>
public class GameManager : MonoBehaviour
{
	public DecoObject[] _decoObject;

	void OnEnable ()
	{
		PlayDecoAnimation();
		PlayDecoAnimation_UPDOWN();
	}

	public void PlayDecoAnimation()
	{
		for(int i=0; i<_decoObject.Length; i++)
		{
			if(_decoObject[i].iDecoType == 1)
			{
				_decoObject[i].StartCoroutine("PlayAnimation");
			}
		}
	}

	public void StopDecoAnimation()
	{
		for(int i=0; i<_decoObject.Length; i++)
		{
			_decoObject[i].StopCoroutine("PlayAnimation");
		}
	}

	public void PlayDecoAnimation_UPDOWN()
	{
		for(int i=0; i<_decoObject.Length; i++)
		{
			if(_decoObject[i].iDecoType == 2)
			{
				StartCoroutine("PlayAnimation_UPDOWN", _decoObject[i]);
			}
		}
	}

	public void StopDecoAnimation_UPDOWN()
	{
		StopCoroutine("PlayAnimation_UPDOWN");

		for(int i=0; i<_decoObject.Length; i++)
		{
			if(_decoObject[i].iDecoType == 2)
			{
				_decoObject[i].t_transform.localPosition = _decoObject[i].v3_originPos;
			}
		}
	}

	IEnumerator PlayAnimation_UPDOWN(DecoObject _deco)
	{
		float fDelay = 0.5f;

		// The origin is read after the first wait, once the deco's Start has taken it.
		while(true)
		{
			yield return new WaitForSeconds(fDelay);
			_deco.t_transform.localPosition = _deco.v3_originPos + new Vector3(0f, 10f, 0f);

			yield return new WaitForSeconds(fDelay);
			_deco.t_transform.localPosition = _deco.v3_originPos + new Vector3(0f, -10f, 0f);
		}
	}
}
