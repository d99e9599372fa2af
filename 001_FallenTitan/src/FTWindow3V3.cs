/*
 * Window type adding nothing to GTWindow beyond an empty constructor.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTWindow3V3 : GTWindow 
{
	public FTWindow3V3()
    {}
}
