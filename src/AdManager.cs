using UnityEngine;

public class AdManager : MonoBehaviour
{
	public static AdManager _incetance;

	// The item last shown in the shop preview, which a rewarded ad would unlock.
	public UIPartsList.PartsType _partsType_Lock;
	public int iItemIndex_Lock;

	void Awake ()
	{
		_incetance = this;
	}
}
