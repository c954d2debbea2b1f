using UnityEngine;

public class HTLFace : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Reading materials gives this renderer its own material copies, so the offset stays local
		// to it.
		Debug.Log (renderer.materials[0].name);
		renderer.materials[0].SetTextureOffset("_MainTex",new Vector2(0,128));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
