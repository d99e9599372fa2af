/*
 * Declares SmallSecretaryWindow as a GTWindow subclass that adds no behaviour.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class SmallSecretaryWindow : GTWindow
{
}
