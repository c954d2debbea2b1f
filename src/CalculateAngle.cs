/*
 * Gives the angle in degrees of the line from one point to another in the XY plane, using an
 * arctangent.
 */
using UnityEngine;

public class CalculateAngle : MonoBehaviour {
	
	public static float GetAngle(Vector3 form, Vector3 to)
	{
		Vector3 corner = Vector3.zero;
		corner.x = to.x;
		corner.y = form.y;
		float sin = to.y - corner.y;
		float cos = corner.x - form.x;
		
		float tan = sin/cos;
		return RadToDegree(Mathf.Atan(tan));
	}
	
	public static float RadToDegree(float radius)
	{
		return (radius * 180)/(3.1415927f);
	} 
	
	
}
