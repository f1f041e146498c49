/*
 * Builds an enemy's stats and card order from the player's current stats. EnemySetting picks one
 * of five archetypes, each giving a random multiplier range, and derives five stats from the
 * player's. It passes them to the given BattleData's Initialized and hands it a shuffled card
 * order from CreateCardFlow. current is a static singleton set in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnemyInfo : MonoBehaviour
{
    public static EnemyInfo current;

    void Awake()
    {
        if (current == null)
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single EnemyInfo");
        }
    }

    /// <summary>
    /// Returns 0..MAXCARD-1 permuted by 20 random swaps; a swap may pick the same position twice.
    /// </summary>
    int[] CreateCardFlow(int index)
    {
        int[] flow = new int[GlovalData.MAXCARD];
        for (int i = 0; i < flow.Length; i++)
        {
            flow[i] = i;
        }
        int a = 0;
        int b = 0;
        int temp = 0;
        //리스트 랜덤셔플
        for (int i = 0; i < 20; i++)
        {
            a = Random.Range(0, flow.Length);
            b = Random.Range(0, flow.Length);
            temp = flow[a];
            flow[a] = flow[b];
            flow[b] = temp;
        }
        return flow;
    }

    public void EnemySetting(BattleData data)
    {
        int index = Random.Range(0, 5);

        // 기본 1 + 스텟만큼
        float maxvalue = 1.0f;
        float minvalue = 1.0f;

        // Multiplier ranges by archetype: 0 gives 0.5–0.7, 1 gives 0.7–1.0, 2 gives 0.7–1.2, 3
        // gives 1.0–1.2, 4 gives 1.2–1.4.
        switch (index)
        {
            // 방어력은 공격력에, 공격력은 마법안뎀에
            // 마법 뎀+체력, 뎀+방, 체력+방
            case 0:
                maxvalue -= 0.3f;
                minvalue -= 0.5f;
                // 체력적음 공격력 약간 높음 방어력 낮음
                // 밸런스
                break;
            case 1:
                // 밸런스
                minvalue -= 0.3f;
                break;
            case 2:
                // 체력많음
                maxvalue += 0.2f;
                minvalue -= 0.3f;
                break;
            case 3:
                // 체력, 공격력많음
                maxvalue += 0.2f;
                break;
            case 4:
                // 체력 많고 공격력 많음 방어력 약간
                minvalue += 0.2f;
                maxvalue += 0.4f;
                break;
        }
        float[] playerStats = { 
            PlayerInfo.current.GetMaxHp() * 0.1f, 
            PlayerInfo.current.GetDamage(), 
            PlayerInfo.current.GetMDamage(),
            PlayerInfo.current.GetNArmor(), 
            PlayerInfo.current.GetMArmor() 
        };
        // Half the mean of the five player stats, with HP scaled by 0.1. HP 1000, damages 50 and
        // 30 and armors 20 and 0 give a mean of 40 and a floor of 20.
        float statFloor = 0f;
        for(int i = 0; i < playerStats.Length; i++)
        {
            statFloor += playerStats[i];
        }
        
        statFloor /= playerStats.Length;
        statFloor *= 0.5f;

        float[] enemyStats = new float[5];
        enemyStats[0] = PlayerInfo.current.GetMaxHp() * Random.Range(minvalue, maxvalue);
        int randidx = 0;
        //체력은 플레이어 기준 적당히 30% 범위 만큼
        //공격력은 적어도 50% 많이 왔다갔다
        for (int i = 1; i < enemyStats.Length; i++)
        {
            // HP scales the player's full max HP. Each other stat copies a random entry from
            // playerStats (which includes the 0.1-scaled HP), raises it to statFloor if lower, and
            // multiplies it by the range.
            randidx = Random.Range(0, playerStats.Length);
            enemyStats[i] = (statFloor < playerStats[randidx] ? playerStats[randidx] : statFloor) * Random.Range(minvalue, maxvalue);
        }
        // The int casts truncate toward zero.
        data.Initialized((int)enemyStats[0], (int)enemyStats[1], (int)enemyStats[2], (int)enemyStats[3], (int)enemyStats[4]);
        data.SetCardFlow(CreateCardFlow(index));
    }
}
