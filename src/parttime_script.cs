using UnityEngine;
[System.Serializable]
public class parttime_script : MonoBehaviour
{
    public string 工作名稱;
    /// <summary>
    /// 增加指定數值的特殊能力
    /// </summary>
    public player_ability[] 增加能力;
    public int 扣除體力;
    /// <summary>
    /// 計算薪水的基數
    /// </summary>
    public int 基數;
    /// <summary>
    /// 計算年資的基數
    /// 因工作年資種類不同，各自基數不同
    /// 10 = 不加年資
    /// 20 = 增加1回合年資
    /// 30 = 增加2回合年資
    /// </summary>
    public int 年資10;
    /// <summary>
    /// 計算年資的基數
    /// 因工作年資種類不同，各自基數不同
    /// 10 = 不加年資
    /// 20 = 增加1回合年資
    /// 30 = 增加2回合年資
    /// </summary>
    public int 年資20;
    /// <summary>
    /// 計算年資的基數
    /// 因工作年資種類不同，各自基數不同
    /// 10 = 不加年資
    /// 20 = 增加1回合年資
    /// 30 = 增加2回合年資
    /// </summary>
    public int 年資30;
    public player_year[] 增加年資;

    /// <summary>
    /// Runs once on enable and overwrites any names set in the Inspector. 增加能力 needs at least 8
    /// entries and 增加年資 at least 12, or this throws IndexOutOfRangeException before the remaining
    /// names are set.
    /// </summary>
    void Start()
    {
        增加能力[0].name = "自信";
        增加能力[1].name = "領導";
        增加能力[2].name = "膽識";
        增加能力[3].name = "細心";
        增加能力[4].name = "溝通";
        增加能力[5].name = "人脈";
        增加能力[6].name = "抗壓";
        增加能力[7].name = "創造";
        增加年資[0].name = "客服門市";
        增加年資[1].name = "管理行政";
        增加年資[2].name = "活動行銷";
        增加年資[3].name = "遊戲設計";
        增加年資[4].name = "文字";
        增加年資[5].name = "交通運輸";
        增加年資[6].name = "旅遊";
        增加年資[7].name = "教育";
        增加年資[8].name = "廠房作業";
        增加年資[9].name = "軍警保全";
        增加年資[10].name = "醫療";
        增加年資[11].name = "建築工地";
    }
}
