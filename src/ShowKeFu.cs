/*
 * On start, always hides EGame and shows Normal.
 */
using UnityEngine;

public class ShowKeFu : MonoBehaviour
{
    public Transform EGame;
    public Transform Normal;

	void Start ()
    {
        EGame.gameObject.SetActive(false);
        Normal.gameObject.SetActive(true);
	}
}
