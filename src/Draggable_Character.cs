/*
 * Empty component that Scene.Figure attaches to every figure it builds.
 */
using UnityEngine;

public class Draggable_Character : MonoBehaviour
{
}
