/*
 * Declares an empty MonoBehaviour subclass with no fields or methods.
 */
using UnityEngine;

public class queen : MonoBehaviour {
}
