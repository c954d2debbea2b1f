/*
 * Four clothes variants, D0 to D3, each valued by its digit.
 */
using UnityEngine;

public enum HeroClothesEnum{
	D0 = 0,
	D1 = 1,
	D2 = 2,
	D3 = 3
}
