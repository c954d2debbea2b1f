/*
 * Test mover that, while isMove is true, turns toward targetPoint, moves forward at speed and
 * spins heroObject by rotationHero degrees per second. Once it is within conditionValue it stops
 * and hides itself. MoveSelect then applies the once, loop or pingpong rule in the same frame.
 */
using UnityEngine;
// 该脚本用来练习进行最基本的Tween移动动画

public class MoveTest : MonoBehaviour {	
	public Vector3 targetPoint; //物体终点
	public float conditionValue;//到达附近值
	public float speed;
	public bool isMove;
	public Transform OXTrigger;
	public Transform heroObject;
	public Vector3 rotationHero;
	Vector3 startPoint;//起点
	public MoveType moveType;
	Vector3 tempPoint;//临时变量用来存储起点
	Vector3 endPoint;// 终点
	bool isGoingToEnd = true;

	
	/// <summary>
	/// endPoint keeps the inspector target so pingpong can switch back to it after targetPoint has
	/// been set to the start.
	/// </summary>
	void Awake(){
		startPoint = transform.position;
		endPoint = targetPoint;
	}

	void Update(){
		Move(); //让它在update中循环操作
	}

	void OnEnable()
	{
		// Each enable starts stopped, so isMove has to be set again from outside before it moves.
		isMove = false;
		heroObject.localRotation = Quaternion.identity;
		if (OXTrigger != null)
		{
			OXTrigger.localPosition = Vector3.zero;
		}
	}

	
	public void Move(){
		if(isMove){
			heroObject.Rotate(rotationHero*Time.deltaTime);
			Vector3 MyNormal=targetPoint-transform.position;
			Quaternion aimRotation=Quaternion.LookRotation(MyNormal);
			transform.rotation=aimRotation;


			//判断物体到达终点前就直接朝着终点前进应用位移函数Translate
			if(Vector3.Distance(transform.position,targetPoint)>conditionValue){			
				transform.Translate(Vector3.forward* speed *Time.deltaTime);
			}
			else
			{
				Debug.Log ("come on baby");
				isMove = false;
				gameObject.SetActive(false);
			}
	
			MoveSelect();
		}
	}
	void MoveSelect(){
		switch(moveType){
			
		case MoveType.once:	//物体运动次数一次，不需进一步操作
			break;
		case MoveType.loop: //物体运动次数循环，设置transform.position实现
			if(Vector3.Distance(transform.position,this.targetPoint)<conditionValue){		
				transform.position=startPoint; 
			}
			break;
		case MoveType.pingpong: //物体运动到达终点后反向运动回起点，互换终点和起点的position实现
			if(Vector3.Distance(transform.position,this.targetPoint)<conditionValue){		
				if(isGoingToEnd){
					targetPoint=startPoint;
					isGoingToEnd=false;
				}
				else {
					targetPoint=endPoint;
					isGoingToEnd=true;
				}
			}
			break;
		default:break;
		}
	}
}
