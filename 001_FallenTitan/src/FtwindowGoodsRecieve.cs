/*
 * Window type the goods-receive dialog is opened with; Start and Update are empty.
 */
using UnityEngine;

public class FtwindowGoodsRecieve : GTWindow
{   
    void Start ()
    {
	}
	
	void Update()
	{
	   
	}
}
