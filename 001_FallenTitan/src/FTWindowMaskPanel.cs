/*
 * Window type adding nothing to GTWindow beyond an empty constructor.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class FTWindowMaskPanel : GTWindow 
{
	public FTWindowMaskPanel ()
    {}
	
	
	
}
