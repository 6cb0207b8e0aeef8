/*
 * Lets the current player pick one 職訓 course and enroll in it. Start labels each option from
 * target's train_class and wires the buttons; clicking an option disables that button alone, and
 * the disabled button is how Update and go recognise the choice. Update lists the chosen course's
 * non-zero abilities in 顯示文字, using is_added so each name is added once, while go copies the
 * course into 現在玩家's player_state and hides the panel. Both go and rtrn end the player's step by
 * setting phase4.
 */
using UnityEngine;
using UnityEngine.UI;

public class train_select : MonoBehaviour
{
    /// <summary>
    /// Object carrying the train_class table; every course lookup in this class goes through it.
    /// </summary>
    public GameObject target;
    /// <summary>
    /// 課程選項
    /// </summary>
    public Button[] 選項;
    public Text[] 選項文字;
    public Text 顯示文字;
    public Text 上課文字;
    public Button 返回;
    public Button 確定;
    public GameObject 現在玩家;
    /// <summary>
    /// One flag per ability index, set once Update has appended that ability's name to 顯示文字; the
    /// onclick handlers clear them.
    /// </summary>
    public bool[] is_added = new bool[8];
    public void rtrn()
    {
        gameObject.SetActive(false);
        // Leaves without enrolling; setting phase4 still lets the player's turn move on.
        現在玩家.gameObject.GetComponent<player_state>().phase4 = true;
    }
    /// <summary>
    /// The chosen course is the option whose button is non-interactable (see onclick0..11). If none
    /// is chosen, nothing is enrolled, but phase4 is still set.
    /// </summary>
    public void go()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            for (int j = 0; j < target.GetComponent<train_class>().職訓課程[i].ability.Length; j++)
            {
                //判斷課程有無按鈕
                if (!(選項[i].interactable) == true )
                {
                    // 上課中 and the fields below put the player in the course: 上課天數 comes from 回合
                    // and 上課消耗體力 from 體力, and the player receives 上課費用 rather than 總計.
                    現在玩家.GetComponent<player_state>().上課中 = true;
                    上課文字.text = target.GetComponent<train_class>().職訓課程[i].課程名稱;
                    現在玩家.GetComponent<player_state>().上課天數 = target.GetComponent<train_class>().職訓課程[i].回合;
                    現在玩家.GetComponent<player_state>().上課消耗體力 = target.GetComponent<train_class>().職訓課程[i].體力;
                    現在玩家.GetComponent<player_state>().上課費用 = target.GetComponent<train_class>().職訓課程[i].上課費用;
                    // Deactivating the panel does not stop this method; the ability copy below and
                    // the phase4 line still run.
                    gameObject.SetActive(false);
                    for (int k = 0; k < target.GetComponent<train_class>().職訓課程[i].ability.Length; k++)
                    {
                        // Every ability index is overwritten, zeros included, e.g. 旅遊專業人才培訓班 sets
                        // 自信 2, 領導 1, 溝通 2, 人脈 1 and the other four to 0.
                        現在玩家.GetComponent<player_state>().每回合增加能力[k].value = target.GetComponent<train_class>().職訓課程[i].ability[k];
                    }
                }
            }
        }
        現在玩家.gameObject.GetComponent<player_state>().phase4 = true;
    }

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項文字[i].text = "　" + target.GetComponent<train_class>().職訓課程[i].課程名稱 + "　　$" + target.GetComponent<train_class>().職訓課程[i].總計.ToString("N0") + "/" + target.GetComponent<train_class>().職訓課程[i].回合 + "日" ;
        }
        // Index 11 is used here, so 選項 must hold at least twelve buttons.
        選項[0].onClick.AddListener(onclick0);
        選項[1].onClick.AddListener(onclick1);
        選項[2].onClick.AddListener(onclick2);
        選項[3].onClick.AddListener(onclick3);
        選項[4].onClick.AddListener(onclick4);
        選項[5].onClick.AddListener(onclick5);
        選項[6].onClick.AddListener(onclick6);
        選項[7].onClick.AddListener(onclick7);
        選項[8].onClick.AddListener(onclick8);
        選項[9].onClick.AddListener(onclick9);
        選項[10].onClick.AddListener(onclick10);
        選項[11].onClick.AddListener(onclick11);

        返回.onClick.AddListener(rtrn);
        確定.onClick.AddListener(go);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, but only abilities not yet flagged are appended, so each name appears
        // once; e.g. choosing 旅遊專業人才培訓班 yields 自信、領導、溝通、人脈、 with a trailing 、.
        for (int i = 0; i < 選項.Length; i++)
        {
            for (int j = 0; j < target.GetComponent<train_class>().職訓課程[i].ability.Length; j++)
            {
                //判斷課程有無按鈕
                if (!(選項[i].interactable) == true && target.GetComponent<train_class>().職訓課程[i].ability[j] != 0 && is_added[j] == false)
                {
                    顯示文字.text += target.GetComponent<train_class>().職訓課程[i].ability_name[j] + "、";
                    is_added[j] = true;
                }
            }
        }


    }
    /// <summary>
    /// Re-enabling every option before disabling this one leaves exactly one option disabled, so a
    /// second click moves the choice instead of adding to it; clearing 顯示文字 and is_added makes the
    /// next Update rebuild the list for the new course. onclick1 to onclick11 do the same for their
    /// own index.
    /// </summary>
    public void onclick0()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[0].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick1()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[1].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick2()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[2].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick3()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[3].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick4()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[4].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick5()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[5].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick6()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[6].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick7()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[7].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick8()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[8].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick9()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[9].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick10()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[10].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
    public void onclick11()
    {
        for (int i = 0; i < 選項.Length; i++)
        {
            選項[i].interactable = true;
        }
        選項[11].interactable = false;
        顯示文字.text = string.Empty;
        for (int j = 0; j < target.GetComponent<train_class>().職訓課程[1].ability.Length; j++)
        {
            is_added[j] = false;
        }
    }
}
