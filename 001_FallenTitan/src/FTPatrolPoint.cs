/*
 * An empty MonoBehaviour with no fields or methods, whose only effect is being attachable to a
 * GameObject.
 */
using UnityEngine;

public class FTPatrolPoint : MonoBehaviour
{
}
