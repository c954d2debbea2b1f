/*
 * Holds an icon and two labels for others to fill; it has no behavior of its own.
 */
using UnityEngine;
public class ShowUnlockClothesUI : MonoBehaviour
{
    public UISprite icon;
    public UILabel unlockTotallabel;
    public UILabel unlockLabel;

}
