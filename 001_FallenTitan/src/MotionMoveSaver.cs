/*
 * Turns timed position samples into piecewise constant speeds for one named motion, stored in
 * serialized lists on a component.
 */
using System.Collections.Generic;
using UnityEngine;

public class MotionMoveSaver : MonoBehaviour
{
	public string motionName;

	public List<float> times = new List<float>( );

	public List<Vector3> speeds = new List<Vector3>( );

	void Start( )
	{

	}

	void Update( )
	{

	}

	/// <summary>
	/// Each Vector4 holds a time in x and a position in y, z and w. Speed i is the displacement
	/// from the previous sample divided by the elapsed time, and it is stamped with the previous
	/// sample's time. The first sample is measured from time zero at the origin; for example, (0.5,
	/// 1, 0, 0) gives time 0 and speed (2, 0, 0). Samples whose time does not exceed their
	/// predecessor's are skipped.
	/// </summary>
	public void setupData( string name, List<Vector4> val )
	{
		motionName = name;
		for ( int i = 0; i != val.Count; i++ )
		{
			Vector4 prior;
			if ( i == 0 )
			{
				prior = Vector4.zero;
			}
			else
			{
				prior = val[ i - 1 ];
			}
			Vector4 cur = val[ i ];
			float time = cur.x - prior.x;
			if ( time <= 0 )
			{
				continue;
			}
			Vector3 offset = new Vector3( cur.y, cur.z, cur.w ) - new Vector3( prior.y, prior.z, prior.w );
			times.Add( prior.x );
			speeds.Add( offset / time );
		}
	}
}
