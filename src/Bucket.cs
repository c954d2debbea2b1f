/*
 * A rolling bucket obstacle that sleeps when enabled until ActiveMethod starts it. While moving,
 * each frame rotates the rigidbody by eulerAngleVelocity and slides it at rollSpeed units per
 * second, opposite to the hero's heading. Touching the hero plays the obstacle sound, deactivates
 * it through parentObject and hurts the hero by 1. Disabling puts it back at its recorded local
 * position with no rotation.
 */
using UnityEngine;

public class Bucket : DynamicObstruct 
{
	private Transform mTransform;
	private Vector3 myLocalPosition = Vector3.zero;
	
	// 转动角速度
	public Vector3 eulerAngleVelocity = new Vector3(-10, 0, 0);
	// 沿初始力方向的移动速度
	public int rollSpeed = 3;
	
    // 刚体的引用 
    private Rigidbody _rigidbody;
    
    // 水桶滚动方向(最开始的方向)
    private Vector3 _initialDirection;
    
    // 判断是否运动的变量
    private bool isMove;
    
    private bool isFirstDisable = true;
    
    public ItemSpawn parentObject;
	    
    void Start()
    {
    // 直接获得组件 
		_rigidbody = rigidbody; 	
		mTransform = transform;
		myLocalPosition = mTransform.localPosition;
		
		_initialDirection = Vector3.back;
    }

    //先重寻规定的位置 休眠
	void OnEnable () {
		rigidbody.Sleep();
		isActive = false;
		isMove = false;
    }
    
    //初始化
    void OnDisable()
    {
    	// The first disable records the local position as home. Later disables restore it, so a
    	// bucket that has rolled returns to its starting spot.
    	if(isFirstDisable)
    	{
    		myLocalPosition = transform.localPosition;
    		isFirstDisable = false;
    	}
    	
    	transform.localPosition = myLocalPosition;
    	transform.localRotation = Quaternion.identity;
		isMove = false;
    }
    
    public override void ActiveMethod()
    {
    	// Rolling starts only while the rigidbody moves slower than 25 units per second.
    	if(_rigidbody.velocity.magnitude<25)
    	{
			isMove = true;
			
			// The direction opposes the hero's heading; for example, hero Right gives
			// Vector3.left. An unlisted direction keeps the previous one.
			switch (PlayerSession.getInstance().heroMoveController.getHeroWorldDirection())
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
				default:
					break;
			}
    	}
    }
    
    void Update()
    {
	    if (isMove)
		{
	        //欧拉转角转四元素 
	        Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime);
	        
	        // 刚体转动 
	        _rigidbody.MoveRotation(rigidbody.rotation * deltaRotation);
	        
	        // 滚动距离 
			_rigidbody.MovePosition(rigidbody.position + rollSpeed * _initialDirection * Time.deltaTime);
    	}
	}
    
    void OnCollisionEnter(Collision other)
    {
		if (other.gameObject.CompareTag(GameTagEnum.HERO.ToString()))
       	{
			MusicManager.GetInstance().PlayObstructs();
			
			parentObject.setMyActive(false);
			
			//英雄受伤
			PlayerSession.getInstance().heroController.OnHeroWithHurt(1);
			
		}
    }
    
}
