using UnityEngine;

public class LoadingPress : MonoBehaviour {
    UITexture tex;
	float x = 0.001f;
	// Use this for initialization
	void Start () 
	{
        tex = gameObject.GetComponent<UITexture>();
	}
	
	// Update is called once per frame
	void Update () 
	{
        // The value grows by a fixed step per frame, so the speed depends on the frame rate. At 60
        // fps it takes about 17 s to go from 0 to 1.
        x += 0.001f;
        tex.material.SetFloat("_Progress",x);
	}
}
