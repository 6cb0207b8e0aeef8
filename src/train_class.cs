/*
 * Holds the fixed table of training courses that train_select reads. Start fills the twelve 職訓課程
 * and five 創業課程 entries in place: first the ability labels plus the shared 回合 and 體力 of every 創業
 * course, then each course's name, fee, seniority experience, management experience, stamina and
 * ability gains, and last the 總計 of each 職訓 course. train_select builds its option labels from
 * 課程名稱, 總計 and 回合, and copies 回合, 體力, 上課費用 and ability into the player who enrolls.
 */
using UnityEngine;

/// <summary>
/// One seniority entry that a course grants: 項目 is the work category and 經驗值 the amount, e.g. 10 of
/// 交通運輸 from 職業駕駛訓練班.
/// </summary>
[System.Serializable]
public class exp
{
    public string 項目;
    public int 經驗值;
}

/// <summary>
/// One course. 職訓 courses get a name, fee, length, stamina and ability gains in train_class.Start;
/// 創業 courses get no 職業經驗1, 職業經驗2 or 總計 there.
/// </summary>
[System.Serializable]
public class job_exp
{
    /// <summary>
    /// 課程名稱
    /// </summary>
    public string 課程名稱;
    /// <summary>
    /// 課程時數
    /// </summary>
    public int 回合;
    /// <summary>
    /// 課程費用
    /// </summary>
    public int 上課費用;
    /// <summary>
    /// Whole cost of the course, 回合 times 上課費用, filled in by train_class.Start for 職訓課程 only; e.g.
    /// 餐飲人才技能培訓班 gives 5 × 300 = 1500.
    /// </summary>
    public int 總計;
    public exp 職業經驗1;
    /// <summary>
    /// Set only by courses that grant two categories, e.g. 專業企劃人才培訓班 splits 10 points into 7 活動行銷
    /// and 3 文字.
    /// </summary>
    public exp 職業經驗2;
    /// <summary>
    /// 獲得管理經驗
    /// </summary>
    public int 獲得管理經驗;
    /// <summary>
    /// 課程使用體力
    /// </summary>
    public int 體力;
    /// <summary>
    /// 課程提升能力
    /// </summary>
    public int[] ability = new int[8];
    /// <summary>
    /// Label for the gain at the same index of ability; train_class.Start writes the same eight
    /// names in the same order into every course, and train_select prints ability_name[j] wherever
    /// ability[j] is non-zero.
    /// </summary>
    public string[] ability_name = new string[8];
}

public class train_class : MonoBehaviour
{
    public bool 職訓;
    public bool 創業;
    public job_exp test1;
    /// <summary>
    /// Option i in train_select shows and enrolls 職訓課程[i], so the order here is the order of its
    /// twelve buttons.
    /// </summary>
    public job_exp[] 職訓課程 = new job_exp[12];
    public job_exp[] 創業課程 = new job_exp[5];
    void Start()
    {
        // The names are written course by course because each job_exp holds its own ability_name
        // array.
        for (int i = 0; i < 職訓課程.Length; i++)
        {
            職訓課程[i].ability_name[0] = "自信";
            職訓課程[i].ability_name[1] = "領導";
            職訓課程[i].ability_name[2] = "膽識";
            職訓課程[i].ability_name[3] = "細心";
            職訓課程[i].ability_name[4] = "溝通";
            職訓課程[i].ability_name[5] = "人脈";
            職訓課程[i].ability_name[6] = "抗壓";
            職訓課程[i].ability_name[7] = "創造";
        }

        for (int i = 0; i < 創業課程.Length; i++)
        {
            創業課程[i].ability_name[0] = "自信";
            創業課程[i].ability_name[1] = "領導";
            創業課程[i].ability_name[2] = "膽識";
            創業課程[i].ability_name[3] = "細心";
            創業課程[i].ability_name[4] = "溝通";
            創業課程[i].ability_name[5] = "人脈";
            創業課程[i].ability_name[6] = "抗壓";
            創業課程[i].ability_name[7] = "創造";
            // Every 創業 course lasts one 回合 and costs 3 體力; the per-course blocks below set neither
            // field for them, so these values stand.
            創業課程[i].回合 = 1;
            創業課程[i].體力 = 3;
        }

        //餐飲人才技能培訓班
        職訓課程[0].課程名稱 = "餐飲人才技能培訓班";
        // 回合 is the course length in turns, shown as 日 in train_select and copied into the
        // player's 上課天數.
        職訓課程[0].回合 = 5;
        職訓課程[0].上課費用 = 300;
        職訓課程[0].職業經驗1.項目 = "門市客服";
        職訓課程[0].職業經驗1.經驗值 = 10;
        職訓課程[0].體力 = 5;
        // ability[k] is the per-turn gain for ability_name[k], so this course gives 自信 +1, 細心 +3
        // and 創造 +2; slots left unset stay 0, which train_select treats as no gain.
        職訓課程[0].ability[0] = 1;
        職訓課程[0].ability[3] = 3;
        職訓課程[0].ability[7] = 2;
        //旅遊專業人才培訓班
        職訓課程[1].課程名稱 = "旅遊專業人才培訓班";
        職訓課程[1].回合 = 3;
        職訓課程[1].上課費用 = 450;
        職訓課程[1].職業經驗1.項目 = "旅遊";
        職訓課程[1].職業經驗1.經驗值 = 10;
        職訓課程[1].體力 = 3;
        職訓課程[1].ability[0] = 2;
        職訓課程[1].ability[1] = 1;
        職訓課程[1].ability[4] = 2;
        職訓課程[1].ability[5] = 1;
        //專業企劃人才培訓班
        職訓課程[2].課程名稱 = "專業企劃人才培訓班";
        職訓課程[2].回合 = 3;
        職訓課程[2].上課費用 = 450;
        職訓課程[2].職業經驗1.項目 = "活動行銷";
        職訓課程[2].職業經驗1.經驗值 = 7;
        職訓課程[2].職業經驗2.項目 = "文字";
        職訓課程[2].職業經驗2.經驗值 = 3;
        職訓課程[2].體力 = 3;
        職訓課程[2].ability[0] = 1;
        職訓課程[2].ability[3] = 2;
        職訓課程[2].ability[6] = 1;
        職訓課程[2].ability[7] = 2;
        //行銷管理人才培訓班
        職訓課程[3].課程名稱 = "行銷管理人才培訓班";
        職訓課程[3].回合 = 5;
        職訓課程[3].上課費用 = 300;
        職訓課程[3].職業經驗1.項目 = "活動行銷";
        職訓課程[3].職業經驗1.經驗值 = 6;
        職訓課程[3].職業經驗2.項目 = "管理行政";
        職訓課程[3].職業經驗2.經驗值 = 4;
        // Only three 職訓 courses set 獲得管理經驗 (indices 3, 7 and 10); the others keep 0.
        職訓課程[3].獲得管理經驗 = 1;
        職訓課程[3].體力 = 3;
        職訓課程[3].ability[0] = 1;
        職訓課程[3].ability[1] = 1;
        職訓課程[3].ability[4] = 2;
        職訓課程[3].ability[5] = 2;
        職訓課程[3].ability[7] = 2;
        //職業駕駛訓練班
        職訓課程[4].課程名稱 = "職業駕駛訓練班　　";
        職訓課程[4].回合 = 7;
        職訓課程[4].上課費用 = 350;
        職訓課程[4].職業經驗1.項目 = "交通運輸";
        職訓課程[4].職業經驗1.經驗值 = 10;
        職訓課程[4].體力 = 6;
        職訓課程[4].ability[0] = 2;
        職訓課程[4].ability[2] = 2;
        職訓課程[4].ability[6] = 1;
        //托育人員培訓班
        職訓課程[5].課程名稱 = "托育人員培訓班　　";
        職訓課程[5].回合 = 5;
        職訓課程[5].上課費用 = 300;
        職訓課程[5].職業經驗1.項目 = "教育";
        職訓課程[5].職業經驗1.經驗值 = 6;
        職訓課程[5].職業經驗2.項目 = "醫療";
        職訓課程[5].職業經驗2.經驗值 = 4;
        職訓課程[5].體力 = 4;
        職訓課程[5].ability[1] = 1;
        職訓課程[5].ability[3] = 2;
        職訓課程[5].ability[4] = 1;
        職訓課程[5].ability[6] = 2;
        職訓課程[5].ability[7] = 1;
        //商業服務助理人才班
        職訓課程[6].課程名稱 = "商業服務助理人才班";
        職訓課程[6].回合 = 3;
        職訓課程[6].上課費用 = 250;
        職訓課程[6].職業經驗1.項目 = "管理行政";
        職訓課程[6].職業經驗1.經驗值 = 10;
        職訓課程[6].體力 = 3;
        職訓課程[6].ability[3] = 2;
        職訓課程[6].ability[4] = 1;
        職訓課程[6].ability[5] = 1;
        職訓課程[6].ability[6] = 2;
        //工廠管理應用實務班
        職訓課程[7].課程名稱 = "工廠管理應用實務班";
        職訓課程[7].回合 = 5;
        職訓課程[7].上課費用 = 450;
        職訓課程[7].職業經驗1.項目 = "廠房作業";
        職訓課程[7].職業經驗1.經驗值 = 10;
        職訓課程[7].體力 = 3;
        職訓課程[7].ability[0] = 1;
        職訓課程[7].ability[1] = 2;
        職訓課程[7].ability[3] = 2;
        職訓課程[7].ability[4] = 2;
        職訓課程[7].ability[6] = 1;
        職訓課程[7].獲得管理經驗 = 1;
        //多媒體設計應用班
        職訓課程[8].課程名稱 = "多媒體設計應用班　";
        職訓課程[8].回合 = 5;
        職訓課程[8].上課費用 = 300;
        職訓課程[8].職業經驗1.項目 = "遊戲設計";
        職訓課程[8].職業經驗1.經驗值 = 10;
        職訓課程[8].體力 = 3;
        職訓課程[8].ability[0] = 1;
        職訓課程[8].ability[3] = 1;
        職訓課程[8].ability[6] = 2;
        職訓課程[8].ability[7] = 2;
        //家庭照護員培訓班
        職訓課程[9].課程名稱 = "家庭照護員培訓班　";
        職訓課程[9].回合 = 3;
        職訓課程[9].上課費用 = 300;
        職訓課程[9].職業經驗1.項目 = "醫療";
        職訓課程[9].職業經驗1.經驗值 = 10;
        職訓課程[9].體力 = 5;
        職訓課程[9].ability[3] = 3;
        職訓課程[9].ability[4] = 1;
        職訓課程[9].ability[6] = 2;
        //建築工程管理應用班
        職訓課程[10].課程名稱 = "建築工程管理應用班";
        職訓課程[10].回合 = 5;
        職訓課程[10].上課費用 = 450;
        職訓課程[10].職業經驗1.項目 = "建築工地";
        職訓課程[10].職業經驗1.經驗值 = 10;
        職訓課程[10].體力 = 3;
        職訓課程[10].ability[0] = 1;
        職訓課程[10].ability[1] = 2;
        職訓課程[10].ability[2] = 1;
        職訓課程[10].ability[4] = 1;
        職訓課程[10].ability[7] = 1;
        職訓課程[10].獲得管理經驗 = 1;
        //社區保全員培訓班
        職訓課程[11].課程名稱 = "社區保全員培訓班　";
        職訓課程[11].回合 = 5;
        職訓課程[11].上課費用 = 250;
        職訓課程[11].職業經驗1.項目 = "軍警保全";
        職訓課程[11].職業經驗1.經驗值 = 10;
        職訓課程[11].體力 = 5;
        職訓課程[11].ability[0] = 2;
        職訓課程[11].ability[1] = 1;
        職訓課程[11].ability[2] = 1;
        職訓課程[11].ability[3] = 1;
        職訓課程[11].ability[4] = 1;
        職訓課程[11].ability[5] = 1;

        // Must run after every 回合 and 上課費用 above is set, or the totals would be built from
        // whatever the fields held before; e.g. 職業駕駛訓練班 gets 7 × 350 = 2450.
        for (int i = 0; i < 職訓課程.Length; i++)
        {
            職訓課程[i].總計 = 職訓課程[i].回合 * 職訓課程[i].上課費用;
        }

        //-------------------------------------------------------//
        創業課程[0].課程名稱 = "經營企劃書撰寫　　";
        創業課程[0].上課費用 = 600;
        創業課程[0].獲得管理經驗 = 4;
        創業課程[0].ability[0] = 3;
        創業課程[0].ability[1] = 3;
        創業課程[0].ability[3] = 2;
        創業課程[0].ability[7] = 3;

        創業課程[1].課程名稱 = "創業經驗實錄分享　";
        創業課程[1].上課費用 = 450;
        創業課程[1].獲得管理經驗 = 3;
        創業課程[1].ability[0] = 4;
        創業課程[1].ability[1] = 1;
        創業課程[1].ability[2] = 1;
        創業課程[1].ability[5] = 3;
        創業課程[1].ability[7] = 1;

        創業課程[2].課程名稱 = "善用APP、創業更成功";
        創業課程[2].上課費用 = 500;
        創業課程[2].獲得管理經驗 = 5;
        創業課程[2].ability[0] = 3;
        創業課程[2].ability[1] = 2;
        創業課程[2].ability[2] = 2;
        創業課程[2].ability[4] = 1;
        創業課程[2].ability[7] = 2;

        創業課程[3].課程名稱 = "未來10年產業發展趨勢";
        創業課程[3].上課費用 = 550;
        創業課程[3].獲得管理經驗 = 3;
        創業課程[3].ability[0] = 2;
        創業課程[3].ability[1] = 3;
        創業課程[3].ability[2] = 3;
        創業課程[3].ability[5] = 1;
        創業課程[3].ability[6] = 1;
        創業課程[3].ability[7] = 1;

        創業課程[4].課程名稱 = "創業找資金的10種方法";
        創業課程[4].上課費用 = 600;
        創業課程[4].獲得管理經驗 = 5;
        創業課程[4].ability[0] = 2;
        創業課程[4].ability[1] = 4;
        創業課程[4].ability[2] = 2;
        創業課程[4].ability[3] = 1;
        創業課程[4].ability[5] = 2;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
