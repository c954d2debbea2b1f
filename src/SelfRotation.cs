using UnityEngine;

/// <summary>
/// 使该脚本下的对象进行旋转,UI界面上的动画
/// </summary>
public class SelfRotation : MonoBehaviour
{
	/// <summary>
	/// The decoration swings between about -30 and +30 degrees around the z axis.
	/// </summary>
	private float xAngle = 0;	
	//向右旋转(顺时针)
	private bool left = false;
	private bool right = true;
	// Update is called once per frame
	void Update () 
	{

		// Turns at 1 degree per frame one way and 0.8 the other, so the two directions take
		// different times; the rate depends on frame rate.
		if(right || xAngle > 30)
		{
            right = true;
			left  = false;
			xAngle--;
			//角度到达最小时,开始向左旋转
			
		}
		if(left || xAngle < -30)
		{			
			right = false;
			left = true;
			xAngle += 0.8f;
		}
		transform.rotation = Quaternion.Euler(new Vector3(0,0,xAngle));
	}

}
