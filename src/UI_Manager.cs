/*
 * Drives the status UI for two characters side by side, with one set of fields per character and
 * the _k suffix marking the second. Start caches each character's year and ability arrays from
 * player_state and player_state1. It also wires the avatar, return and bag buttons and empties the
 * list texts. Update refreshes money, HP and the working or in-class indicator every frame. The
 * avatar handlers fill the detail panel on demand, and the return handlers close it and clear its
 * text again.
 */
using UnityEngine.UI;
using UnityEngine;

public class UI_Manager : MonoBehaviour
{
    //綁定元件 顯示數值
    public Text money;
    public Text money_k;
    public Text avator_money;
    public Text HP;
    public Text HP_inGame;
    public Text avator_money_k;
    public Text hp_k;
    public Text hp_ingame_k;

    public Text year_text;
    public Text ability_text;
    public Text ability_num;
    public Text average_ability;
    public Text 上課或工作文字;

    public Text year_text_k;
    public Text ability_text_k;
    public Text ability_num_k;
    public Text average_ability_k;
    public Text 上課或工作文字_k;
    //綁定元件 按鈕介面
    public Button avator_btn;
    public Button return_btn;
    public Button bag_return;
    public Button bag_btn;

    public Button avator_btn_k;
    public Button return_btn_k;
    public Button bag_return_k;
    public Button bag_btn_k;
    //綁定元件 面板介面
    public Image loli_panel;
    public Image loli_avator;
    public Image bag;
    public Image 上課或工作;

    public Image k_panel;
    public Image k_avator;
    public Image bag_k;
    public Image 上課或工作_k;

    /// <summary>
    /// Paired with ability by index: slot i shows ability[i], so this array needs at least as many
    /// entries as ability.
    /// </summary>
    public Slider[] ability_slider;
    public Slider[] ability_slider_k;
    public Slider hp_bar;
    public Slider hp_bar_k;

    public Sprite loli_happy;
    public Sprite loli_normal;
    public Sprite loli_sad;
    public Sprite 上課 ;
    public Sprite 工作 ;

    public Sprite k_happy;
    public Sprite k_normal;
    public Sprite k_sad;
    public Sprite 上課_k;
    public Sprite 工作_K;
    //綁定後端數值
    player_year[] year;
    player_ability[] ability;
    public GameObject player;

    int[] temp_year;

    float ave;
    //小助手數值
    player_year[] year_k;
    player_ability[] ability_k;
    public GameObject player_k;

    int[] temp_year_k;

    float ave_k;
    // Start is called before the first frame update
    void Start()
    {
        //loli
        year = player.GetComponent<player_state>().year;
        ability = player.GetComponent<player_state>().ability;
        avator_btn.onClick.AddListener(avator_click);
        return_btn.onClick.AddListener(loli_panel_return);
        bag_btn.onClick.AddListener(bag_open);
        // The detail texts start empty because avator_click appends to them rather than replacing
        // them.
        year_text.text = string.Empty;
        ability_text.text = string.Empty;
        ability_num.text = string.Empty;

        //luka
        year_k = player_k.GetComponent<player_state1>().year;
        ability_k = player_k.GetComponent<player_state1>().ability;
        avator_btn_k.onClick.AddListener(avator_click_k);
        return_btn_k.onClick.AddListener(k_panel_return);
        bag_btn_k.onClick.AddListener(bag_open_k);
        year_text_k.text = string.Empty;
        ability_text_k.text = string.Empty;
        ability_num_k.text = string.Empty;
    }

    // Update is called once per frame
    void Update()
    {
        //loli
        money.text = player.GetComponent<player_state>().money.ToString( "N0");
        avator_money.text = player.GetComponent<player_state>().money.ToString( "N0");
        // HP is shown on a 50-point scale: HP 35 fills 0.7 of the bar, and anything above 50 is
        // clamped to a full bar.
        hp_bar.value = Mathf.Clamp01(player.GetComponent<player_state>().HP / 50.0f);
        HP_inGame.text = player.GetComponent<player_state>().HP + "/50";
        // Working takes priority over being in class; the in-class branch sets only the sprite and
        // leaves the label text as it was.
        if (player.gameObject.GetComponent<player_state>().is_working)
        {
            // Color components run from 0 to 1, so 255 acts as full; what differs between branches
            // is the alpha, and an alpha of 0 hides the image without deactivating it.
            上課或工作.color = new Color(255f, 255f, 255f, 255f);
            上課或工作.sprite = 工作;
            上課或工作文字.text = player.gameObject.GetComponent<player_state>().現職工作;
        }
        else if (player.gameObject.GetComponent<player_state>().上課中)
        {
            上課或工作.color = new Color(255f, 255f, 255f, 255f);
            上課或工作.sprite = 上課;
        }
        else
        {
            上課或工作.color = new Color(255f, 255f, 255f, 0f);
            上課或工作文字.text = string.Empty;
        }
        //luka
        money_k.text = player_k.GetComponent<player_state1>().money.ToString("N0");
        avator_money_k.text = player_k.GetComponent<player_state1>().money.ToString("N0");
        hp_bar_k.value = Mathf.Clamp01(player_k.GetComponent<player_state1>().HP / 50.0f);
        hp_ingame_k.text = player_k.GetComponent<player_state1>().HP + "/50";
        if (player_k.gameObject.GetComponent<player_state1>().is_working)
        {
            上課或工作_k.color = new Color(255f, 255f, 255f, 255f);
            上課或工作_k.sprite = 工作_K;
            上課或工作文字_k.text = player_k.gameObject.GetComponent<player_state1>().現職工作;
        }
        else if (player_k.gameObject.GetComponent<player_state1>().上課中)
        {
            上課或工作_k.color = new Color(255f, 255f, 255f, 255f);
            上課或工作_k.sprite = 上課_k;
        }
        else
        {
            上課或工作_k.color = new Color(255f, 255f, 255f, 0f);
            上課或工作文字_k.text = string.Empty;
        }
    }

    public void avator_click()
    {
        loli_panel.gameObject.SetActive(true);
        for (int i = 0; i < year.Length; i++)
        {
            // Each entry becomes one line: its name, a run of spaces as a column gap, then its
            // value.
            year_text.text += year[i].name  + "                 " + year[i].value + "\n";
        }
        ave = 0f;
        for(int i = 0; i < ability.Length; i++)
        {
            ability_text.text += ability[i].name  + "\n";
            ability_num.text += ability[i].value + "\n";
            // A value of 25 puts the slider at 0.5; a value of 50 or more fills it.
            ability_slider[i].value = Mathf.Clamp01(ability[i].value / 50.0f);
            ave += ability[i].value ;
        }
        // The sum is scaled by 2/100 and capped at 8: abilities 30, 40 and 50 sum to 120 and give
        // 2.4, and any total of 400 or more shows 8.0.
        ave = ave * 2 /100 ;
        if(ave >= 8 )
        {
            ave = 8f;
        }
        average_ability.text = "綜合能力指數 " + ave.ToString("0.0");
        HP.text = "體力 " + player.GetComponent<player_state>().HP + "/50";
    }
    /// <summary>
    /// Clearing the three texts here keeps the next avator_click from appending onto the old lists.
    /// </summary>
    public void loli_panel_return()
    {
        loli_panel.gameObject.SetActive(false);
        year_text.text = string.Empty;
        ability_text.text = string.Empty;
        ability_num.text = string.Empty;
    }
    public void bag_re()
    {
        bag.gameObject.SetActive(false);
    }
    public void bag_open()
    {
        bag.gameObject.SetActive(true);
    }

    /// <summary>
    /// Mirrors avator_click for the second character, using the _k fields and ability_slider_k.
    /// </summary>
    public void avator_click_k()
    {
        k_panel.gameObject.SetActive(true);
        for (int i = 0; i < year_k.Length; i++)
        {
            year_text_k.text += year_k[i].name + "                 " + year_k[i].value + "\n";
        }
        ave_k = 0f;
        for (int i = 0; i < ability_k.Length; i++)
        {
            ability_text_k.text += ability_k[i].name + "\n";
            ability_num_k.text += ability_k[i].value + "\n";
            ability_slider_k[i].value = Mathf.Clamp01(ability_k[i].value / 50.0f);
            ave_k += ability_k[i].value;
        }
        // Uses the same 2/100 scaling and cap at 8 as the first character's index.
        ave_k = ave_k * 2 / 100;
        if (ave_k >= 8)
        {
            ave_k = 8f;
        }
        average_ability_k.text = "綜合能力指數 " + ave_k.ToString("0.0");
        hp_k.text = "體力 " + player_k.GetComponent<player_state1>().HP + "/50";
    }
    /// <summary>
    /// Clears the second character's lists so the next avator_click_k starts from empty.
    /// </summary>
    public void k_panel_return()
    {
        k_panel.gameObject.SetActive(false);
        year_text_k.text = string.Empty;
        ability_text_k.text = string.Empty;
        ability_num_k.text = string.Empty;
    }
    public void bag_re_k()
    {
        bag_k.gameObject.SetActive(false);
    }
    public void bag_open_k()
    {
        bag_k.gameObject.SetActive(true);
    }
}
