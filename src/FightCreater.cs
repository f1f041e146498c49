/*
 * Holds icon sprites, icon UI slots and fight buttons; Awake sets data to the order
 * 0..Icon.Length-1, and Start then calls ResetBtnInfo.
 */
using UnityEngine;
using UnityEngine.UI;

public class FightCreater : MonoBehaviour
{
    public Sprite[] Icon; // 급수에 따른 이미지
    public GameObject IconPrefab; // 이미지 보여주는 UI
    public Transform[] IconList; // 이미지 UI들 저장

    public FightBtn[] Fightbtn;


    /// <summary>
    /// Has one index per Icon sprite; its length is fixed from Icon at Awake.
    /// </summary>
    int[] data;

    private void Awake()
    {
        data = new int[Icon.Length];
        for(int i = 0; i <data.Length; i++)
        {
            data[i] = i;
        }
    }

    private void Start()
    {
        ResetBtnInfo();
    }

    private void Rolling()
    {
        int a = 0;
        int b = 0;
        int temp = 0;
        //리스트 랜덤셔플
        for (int i = 0; i < 10; i++)
        {
            a = Random.Range(0, data.Length);
            b = Random.Range(0, data.Length);
            temp = data[a];
            data[a] = data[b];
            data[b] = temp;
        }
    }

    public void ResetBtnInfo()
    {
    }


}
