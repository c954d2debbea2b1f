/*
 * Fills one row of a ranking list with a rank badge, a nickname and a score. The three setters are
 * independent, and each writes straight into its assigned widget.
 */
using UnityEngine;
public class OneRankList : MonoBehaviour
{
    public UISprite iconSprite;
    public UILabel nickNameLabel;
    public UILabel scoreLabel;
	public UILabel iconLabel;

	public  void setRankNum(int rank)
	{
        // Ranks 1 to 3 show a sprite and hide the number label. Any other value, including 0 or a
        // negative, shows the number instead; for example, rank 7 shows "7".
        if (rank == 1)
        {
            iconSprite.gameObject.SetActive(true);
            iconLabel.gameObject.SetActive(false);
            iconSprite.spriteName = "N115_Crown";
        }
        else if (rank == 2)
        {
            iconSprite.gameObject.SetActive(true);
            iconLabel.gameObject.SetActive(false);
            iconSprite.spriteName = "N115_SilverCrown";
        }
        else if (rank == 3)
        {
            iconSprite.gameObject.SetActive(true);
            iconLabel.gameObject.SetActive(false);
            iconSprite.spriteName = "N115_CopperCrown";
        }
        else
        {
            iconLabel.gameObject.SetActive(true);
            iconSprite.gameObject.SetActive(false);
            iconLabel.text = rank.ToString();
        }

	}

	public  void setNickName(string nickName)
	{
        // A name of only whitespace counts as empty and is replaced by the configured
        // default-nickname alert text. Any other name is shown untrimmed.
        if (string.IsNullOrEmpty(nickName.Trim()))
        {
            AlertTextModel model = ConfigContext.GetInstance().GetAlertTextById((int)AlertTextIdEnum.MoRenNickName);
            nickNameLabel.text = model.getText();
        }
        else
        {
            nickNameLabel.text = nickName;
        }
        
	}

	public  void setScore(int score)
	{
		scoreLabel.text = score.ToString();
	}


}
