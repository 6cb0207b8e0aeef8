using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the shop's UI references and per-card purchase counts. No logic runs here, because Start
/// and Update are empty.
/// </summary>
public class Card_shop : MonoBehaviour
{
    /// <summary>
    /// 商店介面
    /// </summary>
    public Image 商店;
    /// <summary>
    /// 卡片名稱按鈕
    /// </summary>
    public Button 卡片1;
    public Button 卡片2;
    public Button 卡片3;
    public Button 卡片4;
    /// <summary>
    /// 增加購買卡片數量按鈕
    /// </summary>
    public Button 增加1;
    public Button 增加2;
    public Button 增加3;
    public Button 增加4;
    /// <summary>
    /// 減少購買卡片數量按鈕
    /// </summary>
    public Button 減少1;
    public Button 減少2;
    public Button 減少3;
    public Button 減少4;
    /// <summary>
    /// 購買按鈕
    /// </summary>
    public Button 購買;
    /// <summary>
    /// 返回按鈕
    /// </summary>
    public Button 返回;
    /// <summary>
    /// 各項卡片數量
    /// </summary>
    public int 卡1_數量;
    public int 卡2_數量;
    public int 卡3_數量;
    public int 卡4_數量;
    /// <summary>
    /// 目前持有金額的text
    /// </summary>
    public Text 所持金;
    /// <summary>
    /// 購買卡片消費的金額
    /// </summary>
    public Text 消費金額;
    /// <summary>
    /// 卡片圖案
    /// </summary>
    public Sprite[] 卡片圖案;
    /// <summary>
    /// 卡片數量
    /// </summary>
    public int[] 所持數量;
    /// <summary>
    /// 卡片名稱
    /// </summary>
    public string[] 卡片名稱;
    /// <summary>
    /// 卡片系統
    /// </summary>
    public GameObject 卡片系統;
    /// <summary>
    /// 玩家1停在商店格時由player_state設定
    /// </summary>
    public bool 玩家踩到;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}

/// <summary>
/// Data for one effect card. price is the shop cost and 持有數 the count held.
/// </summary>
[System.Serializable]
public class card
{
    public string name;
    public string intro;
    public string knight_dialog;
    public string loli_dialog;
    public Sprite card_image;
    public int price;
    public int 持有數;
    /// <summary>
    /// 卡片所屬特性
    /// 功能1 = 金錢y
    /// 功能2 = 年資1
    /// 功能3 = 年資2
    /// 功能4 = 年資3
    /// 功能5 = 年資4
    /// 功能6 = 年資5
    /// 功能7 = 年資6
    /// 功能8 = 年資7
    /// 功能9 = 年資8 
    /// 功能10 = 年資9
    /// 功能11 = 年資10
    /// 功能12 = 年資11
    /// 功能13 = 年資12
    /// 功能14 = 體力y
    /// 功能15 = 技能y
    /// 功能16 = 管理經驗
    /// 功能17 = 誘惑
    /// 功能18 = 衝動
    /// 功能19 = 優柔寡斷
    /// 功能20 = 過度自信
    /// 功能21 = 不擇手段
    /// 功能22 = 直覺過人
    /// 功能23 = 貪功冒進
    /// 功能24 = 積極進取
    /// 功能25 = 危險率
    /// 
    /// 功能104 =其他特性
    /// 功能16~25 = 固定等級d級
    /// 功能104 = 固定等級b級
    /// </summary>
    public int 功能;
    public bool is_add;
}

/// <summary>
/// Holds the card definitions as a list that can be edited in the Inspector.
/// </summary>
public class card_system : MonoBehaviour
{
    public card[] cards;
}
