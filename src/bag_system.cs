/*
 * Runs a seven-slot card bag. Each frame, Update drives the bag's animator from is_select, keeps
 * cnt in step with slots marked is_add, and fills empty slots with owned cards from the
 * card_system on 卡片系統. It also replaces emptied slots with that system's cards[10] and refreshes
 * sprites, counts and button state. Slot buttons select exactly one slot. use_card applies the
 * selected card's effect by 功能 and sell_card adds its price, both lowering 持有數, and Update tidies
 * the result next frame. return_main deselects everything and hides the bag after half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bag_system : MonoBehaviour
{
    /// <summary>
    /// Update indexes is_count, is_select, 卡片 and 持有數_文字 with every slot index, so those arrays
    /// need at least cards.Length entries, and is_select at least seven.
    /// </summary>
    public card[] cards;
    public GameObject 卡片系統;
    public bool[] is_select;
    public bool[] is_count;
    Animator ani;
    public Button[] 卡片;
    public Text[] 持有數_文字;
    /// <summary>
    /// Number of slots counted as added; it changes only when a slot's is_add differs from its
    /// is_count flag.
    /// </summary>
    public int cnt = 0;
    public Button 使用;
    public Button 販賣;
    public Button 返回;
    public GameObject 玩家;
    public GameObject 玩家2;
    public GameObject NPC;
    public Image 卡片包;
    public Image[] 卡片提示;
    public Button[] 卡片提示確定;
    public Text 加薪_文字;
    public Text 紅利_文字;




    /// <summary>
    /// These eight handlers each hide prompt 卡片提示[k]. Start hooks confirm button k to handler k,
    /// and use_card opens the same index, so the three index lists must stay aligned.
    /// </summary>
    public void 加薪()
    {
        卡片提示[0].gameObject.SetActive(false);
    }
    public void 證明()
    {
        卡片提示[1].gameObject.SetActive(false);
    }
    public void 紅利()
    {
        卡片提示[2].gameObject.SetActive(false);
    }
    public void 體力()
    {
        卡片提示[3].gameObject.SetActive(false);
    }
    public void 活力()
    {
        卡片提示[4].gameObject.SetActive(false);
    }
    public void 精神()
    {
        卡片提示[5].gameObject.SetActive(false);
    }
    public void 召喚()
    {
        卡片提示[6].gameObject.SetActive(false);
    }
    public void 均富()
    {
        卡片提示[7].gameObject.SetActive(false);
    }
    
    // Use this for initialization
    void Start()
    {
        卡片提示確定[0].onClick.AddListener(加薪);
        卡片提示確定[1].onClick.AddListener(證明);
        卡片提示確定[2].onClick.AddListener(紅利);
        卡片提示確定[3].onClick.AddListener(體力);
        卡片提示確定[4].onClick.AddListener(活力);
        卡片提示確定[5].onClick.AddListener(精神);
        卡片提示確定[6].onClick.AddListener(召喚);
        卡片提示確定[7].onClick.AddListener(均富);

        卡片[0].onClick.AddListener(card1_click);
        卡片[1].onClick.AddListener(card2_click);
        卡片[2].onClick.AddListener(card3_click);
        卡片[3].onClick.AddListener(card4_click);
        卡片[4].onClick.AddListener(card5_click);
        卡片[5].onClick.AddListener(card6_click);
        卡片[6].onClick.AddListener(card7_click);

        使用.onClick.AddListener(use_card);
        販賣.onClick.AddListener(sell_card);

        返回.onClick.AddListener(return_main);




        // When the GM object's Game_Manager.天數 is 1, slot 0 starts as card_system.cards[5] with
        // 持有數 3, already marked is_add.
        if (GameObject.Find("GM").GetComponent<Game_Manager>().天數 == 1)
        {
            cards[0] = 卡片系統.GetComponent<card_system>().cards[5];
            cards[0].持有數 = 3;
            cards[0].is_add = true;
        }
        ani = 卡片包.gameObject.GetComponent<Animator>();


    }





    // Update is called once per frame
    void Update()
    {
        // Animator bools c1 to c7 mirror the selection flags, so the bag shows the selected slot.
        ani.SetBool("c1", is_select[0]);
        ani.SetBool("c2", is_select[1]);
        ani.SetBool("c3", is_select[2]);
        ani.SetBool("c4", is_select[3]);
        ani.SetBool("c5", is_select[4]);
        ani.SetBool("c6", is_select[5]);
        ani.SetBool("c7", is_select[6]);


        // is_count records whether slot i is counted, so a change of is_add adjusts cnt once. A
        // slot gaining is_add moves cnt from 0 to 1, and later frames leave it alone until is_add
        // drops.
        for (int i = 0; i < cards.Length; i++)
        {
            if (cards[i].is_add && is_count[i] == false)
            {
                cnt = cnt + 1;
                is_count[i] = true;
            }
            if (is_count[i] && !cards[i].is_add)
            {
                cnt = cnt - 1;
                is_count[i] = false;
            }

        }


        // Copies each card_system card with a nonzero 持有數 and is_add false into slots whose name
        // is empty, then marks the slot card is_add.
        for (int i = 0; i < 卡片系統.GetComponent<card_system>().cards.Length; i++)
        {
            if (卡片系統.GetComponent<card_system>().cards[i].持有數 != 0)
            {
                for (int j = 0; j < cards.Length; j++)
                {
                    if (cards[j].name == string.Empty && 卡片系統.GetComponent<card_system>().cards[i].is_add == false)
                    {
                        cards[j] = 卡片系統.GetComponent<card_system>().cards[i];
                        cards[j].is_add = true;
                    }
                }
            }
        }
        // A counted slot whose 持有數 reached 0 loses its sprite and selection and becomes
        // card_system.cards[10]. Other slots show the count and card image.
        for (int i = 0; i < cards.Length; i++)
        {
            if (cards[i].持有數 == 0 && is_count[i] == true)
            {

                卡片[i].image.sprite = null;
                is_select[i] = false;
                cards[i] = 卡片系統.GetComponent<card_system>().cards[10];


            }
            else
            {
                // The count takes at least two digits, so 3 is shown as "持有×03" and 12 as "持有×12".
                持有數_文字[i].text = "持有×" + cards[i].持有數.ToString("00");
                卡片[i].image.sprite = cards[i].card_image;
            }

            // A count pushed below 0 is reset to 0 and deselected; it is cleared as empty on a
            // later frame.
            if (cards[i].持有數 < 0)
            {
                cards[i].持有數 = 0;
                is_select[i] = false;
            }
            // Slots without a sprite, including one just cleared this frame, become unclickable
            // and show no count.
            if (卡片[i].image.sprite == null)
            {
                卡片[i].interactable = false;
                持有數_文字[i].text = string.Empty;
            }
            else
            {
                卡片[i].interactable = true;
            }
        }
    }

    /// <summary>
    /// Acts on every selected slot; the click handlers leave at most one. 功能 values 1 and 2, or
    /// values with no case, still spend the card.
    /// </summary>
    public void use_card()//使用卡片
    {
        for (int i = 0; i < 卡片.Length; i++)
        {
            if (is_select[i] == true)
            {
                switch (cards[i].功能)
                {
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        // Range(5, 16) yields 5 to 15; with 薪資 30000 and n 10, 加薪 rises by 3000,
                        // truncated toward zero by the int cast.
                        int n = UnityEngine.Random.Range(5, 16);
                        玩家.GetComponent<player_state>().加薪 += (int)(玩家.GetComponent<player_state>().薪資 * n * 0.01);
                        加薪_文字.text = "薪水調整" + n + "%";
                        卡片提示[0].gameObject.SetActive(true);
                        break;
                    case 4:
                        玩家.GetComponent<player_state>().現職工作 = string.Empty;
                        玩家.GetComponent<player_state>().is_working = false;
                        玩家.GetComponent<player_state>().失業給付中 = true;
                        玩家.GetComponent<player_state>().薪資 = 0;
                        卡片提示[1].gameObject.SetActive(true);
                        break;
                    case 5:
                        // p runs from 30 to 70; 薪資 20000 with p 50 adds 10000 to money.
                        int p = UnityEngine.Random.Range(30, 71);
                        int r = (int)(玩家.GetComponent<player_state>().薪資 * p * 0.01);
                        玩家.GetComponent<player_state>().money = 玩家.GetComponent<player_state>().money + r;
                        紅利_文字.text = "獲得紅利" + r + "元";
                        卡片提示[2].gameObject.SetActive(true);
                        break;
                    case 6:
                        // Adds 20 percent, truncated: HP 7 gains 1 and becomes 8.
                        玩家.GetComponent<player_state>().HP = 玩家.GetComponent<player_state>().HP + (int)(玩家.GetComponent<player_state>().HP * 0.2);
                        卡片提示[3].gameObject.SetActive(true);
                        break;
                    case 7:
                        玩家.GetComponent<player_state>().HP = 玩家.GetComponent<player_state>().HP + (int)(玩家.GetComponent<player_state>().HP * 0.5);
                        卡片提示[4].gameObject.SetActive(true);
                        break;
                    case 8:
                        玩家.GetComponent<player_state>().HP = 50;
                        卡片提示[5].gameObject.SetActive(true);
                        break;
                    case 9:
                        // Copies the player's targets, tile and direction onto the NPC's
                        // player_scrpit1, then grants 1000 to 2000 money.
                        NPC.GetComponent<player_scrpit1>().now_target = 玩家.GetComponent<player_scrpit1>().now_target;
                        NPC.GetComponent<player_scrpit1>().target = 玩家.GetComponent<player_scrpit1>().target;
                        NPC.GetComponent<player_scrpit1>().tileX = 玩家.GetComponent<player_scrpit1>().tileX;
                        NPC.GetComponent<player_scrpit1>().tileY = 玩家.GetComponent<player_scrpit1>().tileY;
                        NPC.GetComponent<player_scrpit1>().unit_direction = 玩家.GetComponent<player_scrpit1>().unit_direction;
                        int m = UnityEngine.Random.Range(1000, 2001);
                        玩家.GetComponent<player_state>().money = 玩家.GetComponent<player_state>().money + m;
                        卡片提示[6].gameObject.SetActive(true);
                        break;
                    case 10:
                        // Pools both players' money and splits it with integer division, so a
                        // total of 101 leaves each with 50.
                        int d = 玩家.GetComponent<player_state>().money + 玩家2.GetComponent<player_state1>().money;
                        玩家.GetComponent<player_state>().money = d / 2;
                        玩家2.GetComponent<player_state1>().money = d / 2;
                        卡片提示[7].gameObject.SetActive(true);
                        break;
                }
                // Runs for any 功能, including cases that had no effect.
                cards[i].持有數 -= 1;
            }
        }



    }
    /// <summary>
    /// Pays price once per selected slot and lowers 持有數; Update clears the slot when it reaches 0.
    /// </summary>
    public void sell_card()//販賣卡片
    {
        for (int i = 0; i < 卡片.Length; i++)
        {
            if (is_select[i] == true)
            {
                玩家.GetComponent<player_state>().money = 玩家.GetComponent<player_state>().money + cards[i].price;
                cards[i].持有數 -= 1;
            }
        }
    }
    /// <summary>
    /// The wait coroutine hides 卡片包 half a second after the selection is cleared.
    /// </summary>
    public void return_main()
    {

        for (int i = 0; i < is_select.Length; i++)
        {
            is_select[i] = false;
        }
        Debug.Log("touch@@");

        StartCoroutine(wait());


    }
    /// <summary>
    /// Each slot handler clears all flags before setting its own, keeping a single selection for
    /// use_card and sell_card.
    /// </summary>
    public void card1_click()
    {
        for (int i = 0; i < is_select.Length; i++)
        {
            is_select[i] = false;
        }
        is_select[0] = true;
    }
    public void card2_click()
    {
        for (int i = 0; i < is_select.Length; i++)
        {
            is_select[i] = false;
        }
        is_select[1] = true;
    }
    public void card3_click()
    {
        for (int i = 0; i < is_select.Length; i++)
        {
            is_select[i] = false;
        }
        is_select[2] = true;
    }
    public void card4_click()
    {
        for (int i = 0; i < is_select.Length; i++)
        {
            is_select[i] = false;
        }
        is_select[3] = true;
    }
    public void card5_click()
    {
        for (int i = 0; i < is_select.Length; i++)
        {
            is_select[i] = false;
        }
        is_select[4] = true;
    }
    public void card6_click()
    {
        for (int i = 0; i < is_select.Length; i++)
        {
            is_select[i] = false;
        }
        is_select[5] = true;
    }
    public void card7_click()
    {
        for (int i = 0; i < is_select.Length; i++)
        {
            is_select[i] = false;
        }
        is_select[6] = true;
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        卡片包.gameObject.SetActive(false);
    }
}

[System.Serializable]
public class bag_item
{
    public string name;
    public int card_num;
    public Button bag_card;
    public Text card_text;
}
