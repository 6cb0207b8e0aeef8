/*
 * Holds one job's Inspector data: ability gains, hiring thresholds, stamina cost and seniority
 * numbers. Start names the first eight 增加能力 entries and copies each name onto 錄用門檻 by index, so
 * both arrays need at least eight elements.
 */
using UnityEngine;

[System.Serializable]
public class company_script : MonoBehaviour {
    public string 工作名稱;
    public player_ability[] 增加能力;
    public player_ability[] 錄用門檻;
    public string 錄用加成;
    public int 扣除體力;

    public int 基數;
    public int 年資10;
    public int 年資20;
    public int 年資30;
    public int 增加管理經驗值;
    public player_year 增加年資;

    // Use this for initialization
    void Start () {
        增加能力[0].name = "自信";
        增加能力[1].name = "領導";
        增加能力[2].name = "膽識";
        增加能力[3].name = "細心";
        增加能力[4].name = "溝通";
        增加能力[5].name = "人脈";
        增加能力[6].name = "抗壓";
        增加能力[7].name = "創造";

        for (int i = 0; i < 8;i++)
        {
            錄用門檻[i].name = 增加能力[i].name;
        }
    }
}
