/*
 * Declares a GTWindow subclass that adds no behaviour of its own.
 */
using UnityEngine;


using ZalveFen;
using PBMessage;

public class FTWindowFriend : GTWindow
{	
}
