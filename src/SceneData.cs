/*
 * ScenesEnum holds Menu and PlayGame; SceneEnum holds three scenes numbered 0 to 2.
 */
using UnityEngine;

public enum ScenesEnum {
	Menu = 0,
	PlayGame = 1
}

public enum SceneEnum {
	HaiDao = 0,
	TianMaCheng = 1,
	YangCun = 2
}
