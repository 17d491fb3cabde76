using UnityEngine;

public class UIPartsList : MonoBehaviour
{
	// The base parts come in the order of a slot's base save, then accessories and extras.
	public enum PartsType
	{
		BODY_SKIN,
		EYELINE,
		LENS,
		BROW,
		MOUTH,
		MAKEUP,
		FRONT_HAIR,
		BACK_HAIR,
		CLOTH_TOP,
		CLOTH_PANTS,
		CLOTH_SKIRT,
		CLOTH_ONEPIECE,
		CLOTH_VEST,
		CLOTH_OUTER,
		CLOTH_SOCKS,
		CLOTH_SHOES,
		ACC,
		ETC
	};
}
