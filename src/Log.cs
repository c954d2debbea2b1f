/*
 * Raises two static string events once at Start, each only if it has subscribers. In the editor it
 * draws a yellow polyline previewing a parabolic jump from this object along its forward and up
 * axes.
 */
using UnityEngine;

public class Log : MonoBehaviour {
	public delegate void DoOnething(string str);
	public static event DoOnething doOne;

	public delegate void DoTwothing(string str);
	public static event DoTwothing doTwo;

	
	// Use this for initialization
	void Start () {
		if(null != doOne)
		{
			doOne("xiaoming");
		}

		if(null != doTwo)
		{
			doTwo("lihua");
		}


	}

	public float JumpHeight = 5f;
	public float JumpLength = 5f;
	public float curveOffset;
	public float beginRatio ;
	public float endRatio = 1f;
	public int previewSteps  = 10;

	Vector3 CalcJumpCurve(float ratio)
	{
		return CalcJumpCurve(ratio, 2f);
	}

	Vector3 CalcJumpCurve(float ratio, float speed)
	{
		return transform.position + transform.forward * JumpLength * (ratio -  curveOffset)
			+ transform.up * NormalizedJumpCurve(ratio) * JumpHeight;
	}

	void DrawCurve( float speed, Color color )
	{
		Gizmos.color = color;
		
		Vector3 lastpos = CalcJumpCurve( beginRatio,  speed );
		for ( int i = 0 ; i < previewSteps ; i ++ ) 
		{ 
			// Samples run evenly from beginRatio at i=0 to endRatio at i=previewSteps-1; with the
			// defaults 0, 1 and 10, i=3 gives a ratio of 1/3.
			Vector3 pos = CalcJumpCurve( ( endRatio - beginRatio ) * i / ( previewSteps - 1 ) + beginRatio, 
			                             speed );
			Gizmos.DrawLine( lastpos, pos );
			lastpos = pos;
		}
	}

	/// <summary>
	/// The parabola is zero at 0 and 1 and peaks at 1 when z is 0.5.
	/// </summary>
	float NormalizedJumpCurve( float z )
	{
		return 4f * z * ( 1f - z );
	}
	
	void OnDrawGizmos()
	{	
		DrawCurve( 5.0f,Color.yellow );
	}

}
