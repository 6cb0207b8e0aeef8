/*
 * Runs a two-character selection screen. Each character button sets its own flag, clears the
 * other, fills the name, intro text and title sprite, and records the choice in slec, while 返回
 * clears both flags. Every frame, Update passes the flags to the Animator and hides both title
 * images while either flag is set.
 */
using UnityEngine;
using UnityEngine.UI;
public class player_select : MonoBehaviour
{

    public Button knight, loli, 返回;
    public bool loli_sel,knight_sel;
    public Image dialog_loli,title_L,title_S;
    public Text dialog_knight;
    public Animator ui_ani;
    /// <summary>
    /// Holds 1 after knight_click and 2 after loli_click; 返回中 leaves it unchanged.
    /// </summary>
    public int slec;
    public Image character_name;
    public Text name_eng,name_intro;
    public Sprite loli_name,knight_name;
    public Image name_title;
    public Sprite loli_title_sprite, k_title_sprite;
    // Use this for initialization
    void Start()
    {
        // This replaces any Animator set in the Inspector, so the Animator must be on this
        // GameObject.
        ui_ani = gameObject.GetComponent<Animator>();
        loli.onClick.AddListener(loli_click);
        knight.onClick.AddListener(knight_click);
        返回.onClick.AddListener(返回中);
    }

    // Update is called once per frame
    void Update()
    {
        if(loli_sel == true || knight_sel == true)
        {
            title_L.gameObject.SetActive(false);
            title_S.gameObject.SetActive(false);
        }else {
            title_L.gameObject.SetActive(true);
            title_S.gameObject.SetActive(true);
        }
        ui_ani.SetBool("Loli_select", loli_sel);
        ui_ani.SetBool("knight_select", knight_sel);
    }
    public void knight_click()
    {
        knight_sel = true;
        loli_sel = false;
        Debug.Log("click");
        // Disabling the picked button and re-enabling the other leaves only the unselected
        // character clickable.
        knight.interactable = false;
        loli.interactable = true;
        dialog_loli.gameObject.SetActive(true);
        name_eng.text = "THE KNIGHT";
        name_intro.text = "曾經是與勇者並肩作戰、擊敗魔王的騎士，也因大戰而產生的時空異變而轉生來到這個平行世界。" +
            "大學之前一路順遂的她，畢業後沉迷網路戰略遊戲而不可自拔；研究所落榜後，終日窩居、沉迷電玩。父" +
            "母親不得不以拔網路線威逼，讓她外出尋找一份正職工作。";
        name_title.sprite = k_title_sprite;
        slec = 1;
    }
    public void loli_click()
    {
        loli_sel = true;
        knight_sel = false;
        Debug.Log("click");
        loli.interactable = false;
        knight.interactable = true;
        dialog_loli.gameObject.SetActive(true);
        name_eng.text = "THE WITCH";
        name_intro.text = "曾是叱吒一時的女魔頭，在與勇者的驚天大戰中遭到擊敗。大戰扭曲了時空而產生異變，讓她意外轉生到沒有魔法的這個平行世界。目前為大學休學、窩居家中的啃老宅女；因無法適應社會而過著渾渾噩噩、整天無所事事的日子。媽媽十分煩惱，因此強迫她外出找工作。";
        name_title.sprite = loli_title_sprite;
        slec = 2;
    }
    public void 返回中()
    {
        loli_sel = false;
        knight_sel = false;
        // Hides the dialog but keeps the last pick's texts, title sprite and slec.
        dialog_loli.gameObject.SetActive(false);
        loli.interactable = true;
        knight.interactable = true;
    }
}
