// Stand-in for the outside ProGifManager: the type only, which Record holds but never calls.
using UnityEngine;

public class ProGifManager : MonoBehaviour
{
}
