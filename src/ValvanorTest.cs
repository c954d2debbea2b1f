/*
 * Test component for the hero. A slider value drives an arc motion, rays and a capsule probe look
 * for coins on the coin layer, and keys raise animator flags that clear after 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class ValvanorTest : MonoBehaviour {

	private float sliderValue;
	public Transform heroNode;
	private Vector3 startPos=new Vector3(0,0,0);
	private Vector3 endPos=new Vector3(-1.65f,0,0);
	private CharacterController charContr;
	public Animator htlAnimator;
	/// <summary>
    /// 层遮罩，只检测需要检测的层，层与中对应
   /// </summary>
   private int layerMask;
	
	void Start() {
		charContr = this.GetComponent<CharacterController>();
		int layer = LayerMask.NameToLayer("GoldCoinLayer");
		layerMask = 1 << layer;
	}
	
	void Update () {
	}
	
	void OnGUI (){
		// The slider value from 0 to 1 is the arc fraction used by moveAlongArc.
		sliderValue=GUI.VerticalSlider (new Rect (25, 25, 50, 250), sliderValue, 0.0F, 1.0F);
	}
	
	private void moveAlongArc(){
		// Sweeps around a center 3 units below the midpoint; at 0.5 both relative vectors have
		// length about 3.11 and Slerp points straight up, giving about (-0.825, 0.11, 0).
		Vector3 center = (startPos + endPos) * 0.5F;
		center -= new Vector3(0, 3, 0);
		Vector3 riseRelCenter = startPos - center;
		Vector3 setRelCenter = endPos - center;
		
		heroNode.position = Vector3.Slerp(riseRelCenter, setRelCenter,  sliderValue);
		heroNode.position += center;
	}
	
	private IEnumerator RaycastInspector(){
		while(true){
			RaycastHit hitInfo;
			// Two rays start 0.2 to each side, 0.5 up and 0.5 back, and reach 1 unit forward; a
			// coin hit draws a red line for 1 second.
			if(Physics.Raycast(transform.position+new Vector3(-0.2f,0.5f,-0.5f),Vector3.forward,out hitInfo, 1, layerMask)){
			    Debug.Log("GoldCoinLayer");
		        if(hitInfo.transform.gameObject.CompareTag(GameTagEnum.GOLDCOIN.ToString())){
					Debug.DrawLine(transform.position+new Vector3(0.0f,0.5f,-0.5f),hitInfo.point,Color.red,1);
				}
			}
			if(Physics.Raycast(transform.position+new Vector3(0.2f,0.5f,-0.5f),Vector3.forward,out hitInfo, 1, layerMask)){
			    Debug.Log("GoldCoinLayer");
		        if(hitInfo.transform.gameObject.CompareTag(GameTagEnum.GOLDCOIN.ToString())){
					Debug.DrawLine(transform.position+new Vector3(0.0f,0.5f,-0.5f),hitInfo.point,Color.red,1);
				}
			}
			
			yield return null;
		}
	}
	
	private void CapsuleInspector(){
		// For example, a height of 2 with center (0,1,0) gives the object's position and the point
		// 2 units above it.
		Vector3 bottom = transform.position + charContr.center
	                + Vector3.up * -charContr.height * 0.5F;
    	 Vector3 top = bottom + Vector3.up * charContr.height;
		// Only the coin layer counts, so the controller's own collider is no hit.
		if(Physics.CheckCapsule(top,bottom, charContr.radius, layerMask)){
			Debug.Log("GoldCoinLayer");
		}
	}
	
	private void htlActionTest(){
		if(Input.GetKeyDown(KeyCode.A)){
			htlAnimator.SetBool("isHappy",true);
			// Each key raises one flag, and htlActionStop clears all five 0.2 s later, so a second
			// key pressed within that window is cleared early too.
			base.Invoke("htlActionStop",0.2f);
		}
		if(Input.GetKeyDown(KeyCode.S)){
			htlAnimator.SetBool("isReleaseSkill",true);
			base.Invoke("htlActionStop",0.2f);
		}
		if(Input.GetKeyDown(KeyCode.D)){
			htlAnimator.SetBool("isRush",true);
			base.Invoke("htlActionStop",0.2f);
		}
		if(Input.GetKeyDown(KeyCode.F)){
			htlAnimator.SetBool("isCollide",true);
			base.Invoke("htlActionStop",0.2f);
		}
		if(Input.GetKeyDown(KeyCode.G)){
			htlAnimator.SetBool("isDead",true);
			base.Invoke("htlActionStop",0.2f);
		}
		
	}
	
	public void htlActionStop(){
		htlAnimator.SetBool("isHappy",false);
		htlAnimator.SetBool("isReleaseSkill",false);
		htlAnimator.SetBool("isRush",false);
		htlAnimator.SetBool("isCollide",false);
		htlAnimator.SetBool("isDead",false);
	}
	
}
