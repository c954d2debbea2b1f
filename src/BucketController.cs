/*
 * A rolling bucket obstacle. Once the run starts, its child bucket is moved and turned through its
 * rigidbody each frame, rolling opposite to the hero's world direction. Whenever the item is
 * disabled, the bucket is reset to a stored resting pose.
 */
using UnityEngine;

public class BucketController : DynamicController
{
	private Rigidbody _rigidbody;
	private Transform mTransform;
	private Vector3 _initialDirection;
	//判断是否移动
	private bool isMove = false;
	
	public ItemSpawn parentObject;
	//水桶
	public GameObject bucket;
	
	private Vector3 myLocalPosition = Vector3.zero;
	private bool isFirstDisable = true;
	
	public Vector3 eulerAngleVelocity = new Vector3(-10f, 0 , 0);
	public int rollSpeed = 3;
	
	// Use this for initialization
	public override void MyStart ()
	{
		base.MyStart();
		_rigidbody = bucket.rigidbody;
		mTransform = bucket.transform;
		myLocalPosition = mTransform.localPosition;
		_initialDirection = Vector3.back;
	}
	
	public override void StartRun ()
	{
		base.StartRun();
		StartDown();
	}
	
	public override void MyOnEnable ()
	{
		base.MyOnEnable();
		bucket.rigidbody.Sleep();
		isMove = false;
	}
	
	/// <summary>
	/// The first disable records the bucket's local position as the rest point; every disable then
	/// restores it with no rotation and stops the roll.
	/// </summary>
	public override void MyOnDisable ()
	{
		base.MyOnDisable();
		if(isFirstDisable)
		{
			myLocalPosition = bucket.transform.localPosition;
			isFirstDisable = false;
		}
		bucket.transform.localPosition = myLocalPosition;
		bucket.transform.localRotation = Quaternion.identity;
		isMove = false;
	}
	
	/// <summary>
	/// Starts only while the rigidbody's speed is under 25. Each hero direction maps to its
	/// opposite axis; for example, Right gives Vector3.left.
	/// </summary>
	public void StartDown() 
	{ 
		if(_rigidbody.velocity.magnitude < 25)
		{
			isMove = true;
			switch(PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
			{
				case HeroWorldDirection.Forward:
					_initialDirection = Vector3.back;
					break;
				case HeroWorldDirection.Right:
					_initialDirection = Vector3.left;
					break;
				case HeroWorldDirection.Back:
					_initialDirection = Vector3.forward;
					break;
				case HeroWorldDirection.Left:
					_initialDirection = Vector3.right;
					break;
				default: break;
			}
		}
	}
	
	void Update()
	{
		if(isMove)
		{
			// If you want more speed and control you should use physics and access the rigidbody's angular velocity 
			Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime);
			_rigidbody.MoveRotation(bucket.rigidbody.rotation * deltaRotation);
			_rigidbody.MovePosition(bucket.rigidbody.position + rollSpeed * _initialDirection * Time.deltaTime);
		}
	}
}
