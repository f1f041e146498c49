/*
 * Shows one side's card order as a row of slots and steps it forward on each card change.
 * InitCardList fills slot i from card index i. ChangeCard moves the Cardlist container 100 units
 * (right when RL is set, left otherwise) and shifts every slot's visuals one place toward the
 * front.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleCardFlow : MonoBehaviour
{
    public Transform Cardlist;
    public BattleCardSlot[] ImageList;
    public bool RL;

    /// <summary>
    /// CardList must not be longer than ImageList; slots past its length keep their old content.
    /// </summary>
    public void InitCardList(int[] CardList)
    {
        for(int i = 0; i < CardList.Length; i ++)
        {
            ImageList[i].SetCardIndex(CardList[i]);
            ImageList[i].OnRefreshInfo();
        }
    }

    /// <summary>
    /// Only sprites, grade text and colors rotate, not slot card indices: slots showing A, B, C
    /// become B, C, A. Each frame color is copied from the grade text color.
    /// </summary>
    public void ChangeCard()
    {
        if(RL)
        {
            Cardlist.transform.position += Vector3.right * 100f;
        }
        else
        {
            Cardlist.transform.position += Vector3.left * 100f;
        }
        //맨앞 데이터 백업
        Sprite img = ImageList[0].image.sprite;
        Sprite typeimg = ImageList[0].Typeimage.sprite;
        string text = ImageList[0].GradeText.text;
        Color frontColor = ImageList[0].GradeText.color;
        for( int i = 1; i < ImageList.Length; i++)
        {
            //현재 리스트 값을 하나씩 앞으로
            ImageList[i - 1].image.sprite = ImageList[i].image.sprite;
            ImageList[i - 1].Typeimage.sprite = ImageList[i].Typeimage.sprite;
            ImageList[i - 1].GradeText.text = ImageList[i].GradeText.text;
            Color nextColor = ImageList[i].GradeText.color;
            ImageList[i - 1].GradeText.color = nextColor;
            ImageList[i - 1].Frameimage.color = nextColor;

        }
        // 맨 앞에 대기 맨앞카드로 넣음
        BattleCardSlot last = ImageList[ImageList.Length - 1];
        last.image.sprite = img;
        last.Typeimage.sprite = typeimg;
        last.GradeText.text = text;
        last.GradeText.color = frontColor;
        last.Frameimage.color = frontColor;
    }
}
