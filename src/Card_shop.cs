using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The card shop that player 1 meets on a 商店 tile: it opens when 玩家踩到 is set, counts the
/// cards chosen, sells them for player 1's money and ends the tile step.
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
        增加1.onClick.AddListener(() => 改變數量(1, 1));
        增加2.onClick.AddListener(() => 改變數量(2, 1));
        增加3.onClick.AddListener(() => 改變數量(3, 1));
        增加4.onClick.AddListener(() => 改變數量(4, 1));
        減少1.onClick.AddListener(() => 改變數量(1, -1));
        減少2.onClick.AddListener(() => 改變數量(2, -1));
        減少3.onClick.AddListener(() => 改變數量(3, -1));
        減少4.onClick.AddListener(() => 改變數量(4, -1));
        購買.onClick.AddListener(購買囉);
        返回.onClick.AddListener(離開商店);
    }

    // Update is called once per frame
    void Update()
    {
        // player_state sets 玩家踩到 once per visit; the page opens with nothing chosen.
        if (玩家踩到)
        {
            玩家踩到 = false;
            商店.gameObject.SetActive(true);
            清空數量();
            所持金.text = 玩家1().money.ToString("N0");
        }
    }

    player_state 玩家1()
    {
        return GameObject.Find("GM").GetComponent<Game_Manager>().玩家1.GetComponent<player_state>();
    }

    /// <summary>
    /// The card_system card sold as 卡片名稱[i].
    /// </summary>
    card 卡片(int i)
    {
        foreach (card c in 卡片系統.GetComponent<card_system>().cards)
        {
            if (c.name == 卡片名稱[i])
            {
                return c;
            }
        }
        return null;
    }

    int[] 各數量()
    {
        return new int[] { 卡1_數量, 卡2_數量, 卡3_數量, 卡4_數量 };
    }

    /// <summary>
    /// Each card's count times its price, e.g. 2 cards at 700 and 1 at 1000 make 2400.
    /// </summary>
    int 總金額()
    {
        int 總計 = 0;
        for (int i = 0; i < 4; i++)
        {
            總計 += 各數量()[i] * 卡片(i).price;
        }
        return 總計;
    }

    /// <summary>
    /// Raises or lowers card i's count, never below 0.
    /// </summary>
    void 改變數量(int i, int 增減)
    {
        switch (i)
        {
            case 1: 卡1_數量 += 增減; break;
            case 2: 卡2_數量 += 增減; break;
            case 3: 卡3_數量 += 增減; break;
            case 4: 卡4_數量 += 增減; break;
        }
        if (卡1_數量 < 0) 卡1_數量 = 0;
        if (卡2_數量 < 0) 卡2_數量 = 0;
        if (卡3_數量 < 0) 卡3_數量 = 0;
        if (卡4_數量 < 0) 卡4_數量 = 0;
        消費金額.text = 總金額().ToString("N0");
    }

    void 清空數量()
    {
        卡1_數量 = 0;
        卡2_數量 = 0;
        卡3_數量 = 0;
        卡4_數量 = 0;
        消費金額.text = "0";
    }

    /// <summary>
    /// Buys nothing and keeps the page open when player 1's money does not cover the sum.
    /// </summary>
    void 購買囉()
    {
        int 總計 = 總金額();
        if (玩家1().money < 總計)
        {
            return;
        }
        玩家1().money -= 總計;
        for (int i = 0; i < 4; i++)
        {
            卡片(i).持有數 += 各數量()[i];
            所持數量[i] = 卡片(i).持有數;
        }
        離開商店();
    }

    /// <summary>
    /// Closes the page, counts back to 0, and ends player 1's tile step.
    /// </summary>
    void 離開商店()
    {
        清空數量();
        商店.gameObject.SetActive(false);
        玩家1().phase4 = true;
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
