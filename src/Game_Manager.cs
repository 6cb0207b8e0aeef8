/*
 * Runs a Unity scene that seats two players and an NPC on a map, restores a saved game and gives
 * each player a turn in order, then picks an ending. Start reads PlayerPrefs into the three units,
 * the card system and the day counter when a LoadData object raises one of its load flags. It then
 * gives the knight and loli looks to 玩家1 and 玩家2 according to 角色選擇 or LoadData's char_num, and
 * char_num also writes fixed ability values. Update hides the loading image once 玩家1's 停止移動 turns
 * true. After that, each frame it turns 回合 (1, 2 or 3) into which unit's UI is shown and whose
 * my_turn flag is set. When 天數 reaches 121 it grades 玩家1 into an ending and opens a chain of three
 * panels driven by two button handlers.
 */
using UnityEngine;
using UnityEngine.UI;


public class Game_Manager : MonoBehaviour
{
    /// <summary>
    /// One-time latch for the ready step in Update: it stays false until 玩家1's 停止移動 is first seen
    /// true, and that step then hides the loading image and resets 回合 to 1 exactly once.
    /// </summary>
    public bool is_inital;

    /// <summary>
    /// 玩家1 carries player_scrpit1 and player_state, while 玩家2 carries player_scrpit1 and
    /// player_state1, a different state type. Code that touches the two players must use the
    /// matching component, or GetComponent returns null.
    /// </summary>
    public GameObject 玩家1;
    public GameObject 玩家2;
    /// <summary>
    /// The NPC needs both player_scrpit1, whose tile position and direction are restored in Start,
    /// and npc_script, whose my_turn flag Update drives.
    /// </summary>
    public GameObject NPC;
    public GameObject map_manager;
    /// <summary>
    /// Rewritten every frame while 回合 is 1, 2 or 3, so it names the unit whose turn it is: 玩家1, 玩家2
    /// or NPC.
    /// </summary>
    public GameObject now_play;
    /// <summary>
    /// Any value set in the Inspector is replaced each frame in Update by the 自己的UI object that the
    /// player's state component reports.
    /// </summary>
    public GameObject P1_UI;
    public GameObject P2_UI;
    /// <summary>
    /// Switched on only during turn 3 and off during turns 1 and 2. It is never reassigned here, so
    /// it has to be set in the scene.
    /// </summary>
    public GameObject npc_ui;

    /// <summary>
    /// Day counter shown in the three day texts and restored from a save. The ending check fires
    /// only when it equals 121 exactly, so a jump from 120 straight to 122 never triggers an
    /// ending.
    /// </summary>
    public int 天數;
    public int 總天數;
    /// <summary>
    /// Holds 1 or 2 after a load. With 1, 玩家1 gets the knight animator, sprite and UI images and
    /// 玩家2 the loli ones; 2 swaps them. The same value picks K_結局 or L_結局 for the ending, and any
    /// other value leaves both unchanged.
    /// </summary>
    public int 角色選擇;
    public int phase;
    public Button 骰子;
    public GameObject player_control;
    /// <summary>
    /// All three texts get the same "Day N" string every frame, for example "Day 37" when 天數 is 37.
    /// </summary>
    public Text 天數文字1;
    public Text 天數文字2;
    public Text 天數文字3;

  



    /// <summary>
    /// Paired assets: the knight set (knight_a, knight_sprite, avator_K, K_image) or the loli set
    /// (loli_a, loli_sprite, avator_L, L_image) goes whole to one player. The animator and sprite
    /// go on the unit, and the image and avatar go on that player's UI Image fields.
    /// </summary>
    public RuntimeAnimatorController loli_a;
    public RuntimeAnimatorController knight_a;
    public Sprite loli_sprite;
    public Sprite knight_sprite;
    public Sprite avator_L;
    public Sprite avator_K;
    public Sprite L_image;
    public Sprite K_image;
    /// <summary>
    /// UI targets for the portraits. They are written only in Start, alongside the unit's Animator
    /// and SpriteRenderer, so the on-screen portrait and the map figure always come from the same
    /// set.
    /// </summary>
    public Image P1_img;
    public Image P2_img;
    public Image P1_avator;
    public Image P2_avator;

    /// <summary>
    /// First panel of the ending sequence, switched on by Update when the ending is decided. Its
    /// button, 遊戲結束_BTN, hides it and opens 結局提示框.
    /// </summary>
    public Image 遊戲結束;
    public Image 結局圖;
    public Button 遊戲結束_BTN;
    /// <summary>
    /// Second panel: shows the ending's title in 結局提示框文字. Its button, 結局確認, then opens 結局圖, whose
    /// sprite was already set by the ending check.
    /// </summary>
    public Image 結局提示框;
    /// <summary>
    /// Switched on in Start if 玩家1 is not yet stopped, and switched off in Update the first frame
    /// 玩家1's 停止移動 reads true.
    /// </summary>
    public Image LOADING圖;

    public Button 結局確認;
    public Text 結局提示框文字;
    /// <summary>
    /// Must hold a card_system whose cards array has at least ten entries, because Start writes 持有數
    /// for indices 0 to 9 from every save slot.
    /// </summary>
    public GameObject 卡片系統;
    /// <summary>
    /// Latch for the ending: once set, the day-121 block is skipped on later frames. This keeps the
    /// panels from reopening and keeps the sprite and text from being picked again.
    /// </summary>
    public bool 結局以判定;

    /// <summary>
    /// Each array needs at least eight sprites, since the ending branches use indices 0 to 7. The
    /// index order does not follow the branch order: 4 is tested before 3, and 6 and 7 before 5.
    /// </summary>
    public Sprite[] K_結局;
    public Sprite[] L_結局;

    /// <summary>
    /// Whose turn it is: 1 for 玩家1, 2 for 玩家2, 3 for NPC. This class only ever assigns 1, in the
    /// initializer and in the ready step. Any other value leaves the UI and my_turn flags as the
    /// last frame set them.
    /// </summary>
    public int 回合 = 1;

    /// <summary>
    /// Click handler for 遊戲結束_BTN, registered in Start: swaps the game-over panel for the prompt
    /// box that shows the ending title.
    /// </summary>
    public void 遊戲結束確認()
    {
        遊戲結束.gameObject.SetActive(false);
        結局提示框.gameObject.SetActive(true);

    }

    /// <summary>
    /// Click handler for 結局確認: reveals the ending picture. The sprite chosen at day 121 is already
    /// in place, so this only switches the object on.
    /// </summary>
    public void 結局囉()
    {
        結局圖.gameObject.SetActive(true);
    }
    // Start is called before the first frame update
    void Start()
    {
        // Shows the loading image while 玩家1 is still moving into place. If 停止移動 is already true at
        // this point, the image never appears, but Update still runs its one-time ready step.
        if(玩家1 .GetComponent<player_scrpit1>().停止移動 == false)
        {
            Debug.Log("ooooo");
            LOADING圖.gameObject.SetActive(true);
        }
       
        // GameObject.Find sees only active objects, so an inactive object named bgm is left alone.
        // When several share the name, only the one Find returns is destroyed.
        if(GameObject.Find("bgm") != null)
        {
            Destroy(GameObject.Find("bgm"));
        }

        // AddListener adds to the button's existing listeners, so the handlers bound in the scene,
        // if any, still run alongside these.
        遊戲結束_BTN.onClick.AddListener(遊戲結束確認);
        結局確認.onClick.AddListener(結局囉);

        // Everything from here to the end of Start, including the character visuals and starting
        // abilities, runs only when an object named LoadData exists. Without it, the players keep
        // the sprites, values and 天數 the scene gives them.
        if (GameObject.Find("LoadData") != null)
        {
            // Autosave slot: every key ends in _auto, and the digit in the middle picks the unit
            // (1 for 玩家1, 2 for 玩家2, 3 for NPC). PlayerPrefs.GetInt returns 0 for a key that was
            // never written, so an empty slot loads day 0, zero money and HP, and tile (0,0).
            if(GameObject.Find("LoadData").GetComponent<load_data>().load_auto == true)
            {
                天數 = PlayerPrefs.GetInt("day_auto");
                角色選擇 = PlayerPrefs.GetInt("ch_num_auto");
                // Card counts are stored one key per index, card0 to card9, and are put back into
                // the same index of cards.
                卡片系統.GetComponent<card_system>().cards[0].持有數 = PlayerPrefs.GetInt("card0_auto");
                卡片系統.GetComponent<card_system>().cards[1].持有數 = PlayerPrefs.GetInt("card1_auto");
                卡片系統.GetComponent<card_system>().cards[2].持有數 = PlayerPrefs.GetInt("card2_auto");
                卡片系統.GetComponent<card_system>().cards[3].持有數 = PlayerPrefs.GetInt("card3_auto");
                卡片系統.GetComponent<card_system>().cards[4].持有數 = PlayerPrefs.GetInt("card4_auto");
                卡片系統.GetComponent<card_system>().cards[5].持有數 = PlayerPrefs.GetInt("card5_auto");
                卡片系統.GetComponent<card_system>().cards[6].持有數 = PlayerPrefs.GetInt("card6_auto");
                卡片系統.GetComponent<card_system>().cards[7].持有數 = PlayerPrefs.GetInt("card7_auto");
                卡片系統.GetComponent<card_system>().cards[8].持有數 = PlayerPrefs.GetInt("card8_auto");
                卡片系統.GetComponent<card_system>().cards[9].持有數 = PlayerPrefs.GetInt("card9_auto");
                // Only the tile coordinates and unit_direction are restored on player_scrpit1. The
                // unit's world position is not set here.
                玩家1.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_1_auto");
                玩家1.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_1_auto");
                玩家2.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_2_auto");
                玩家2.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_2_auto");
                NPC.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_3_auto");
                NPC.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_3_auto");
                玩家1.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_1_auto");
                玩家2.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_2_auto");
                NPC.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_3_auto");
                // HP, money, salary and the counters below go to player_state on 玩家1 and
                // player_state1 on 玩家2, under keys that differ only by _1_ and _2_. A field added
                // to one save block has to be added to all four blocks, with the same key
                // spelling.
                玩家1.GetComponent<player_state>().HP= PlayerPrefs.GetInt("hp_1_auto");
                玩家2.GetComponent<player_state1>().HP = PlayerPrefs.GetInt("hp_2_auto");
                玩家1.GetComponent<player_state>().money = PlayerPrefs.GetInt("money_1_auto");
                玩家2.GetComponent<player_state1>().money = PlayerPrefs.GetInt("money_2_auto");
                玩家1.GetComponent<player_state>().薪資 = PlayerPrefs.GetInt("salary_1_auto");
                玩家2.GetComponent<player_state1>().薪資 = PlayerPrefs.GetInt("salary_2_auto");
                // The two debt fields are stored under minius and miniuscnt keys. The key names
                // are spelled this way in every slot and must match that spelling exactly to be
                // found.
                玩家1.GetComponent<player_state>().負債回合數 = PlayerPrefs.GetInt("minius_1_auto");
                玩家2.GetComponent<player_state1>().負債回合數 = PlayerPrefs.GetInt("minius_2_auto");
                玩家1.GetComponent<player_state>().負債倒數 = PlayerPrefs.GetInt("miniuscnt_1_auto");
                玩家2.GetComponent<player_state1>().負債倒數 = PlayerPrefs.GetInt("miniuscnt_2_auto");
                玩家1.GetComponent<player_state>().上班消耗體力 = PlayerPrefs.GetInt("hp_c_w_1_auto");
                玩家2.GetComponent<player_state1>().上班消耗體力 = PlayerPrefs.GetInt("hp_c_w_2_auto");
                玩家1.GetComponent<player_state>().上課消耗體力 = PlayerPrefs.GetInt("hp_c_c_1_auto");
                玩家2.GetComponent<player_state1>().上課消耗體力 = PlayerPrefs.GetInt("hp_c_c_2_auto");
                玩家1.GetComponent<player_state>().連續上班天數 = PlayerPrefs.GetInt("w_combo_1_auto");
                玩家2.GetComponent<player_state1>().連續上班天數 = PlayerPrefs.GetInt("w_combo_2_auto");
                玩家1.GetComponent<player_state>().請假天數 = PlayerPrefs.GetInt("pw_combo_1_auto");
                玩家2.GetComponent<player_state1>().請假天數 = PlayerPrefs.GetInt("pw_combo_2_auto");
                玩家1.GetComponent<player_state>().上課天數 = PlayerPrefs.GetInt("cday_1_auto");
                玩家1.GetComponent<player_state>().上課費用 = PlayerPrefs.GetInt("c_cost_1_auto");
                // Current job is kept as a string. 專業年資 is split into a name string and an integer
                // value under two separate keys.
                玩家1.GetComponent<player_state>().現職工作 = PlayerPrefs.GetString("now_work_1_auto");
                玩家2.GetComponent<player_state1>().現職工作 = PlayerPrefs.GetString("now_work_2_auto");
                玩家1.GetComponent<player_state>().專業年資.name = PlayerPrefs.GetString("pro_year_1_auto");
                玩家2.GetComponent<player_state1>().專業年資.name = PlayerPrefs.GetString("pro_year_2_auto");
                玩家1.GetComponent<player_state>().專業年資.value = PlayerPrefs.GetInt("py_value_1_auto");
                玩家2.GetComponent<player_state1>().專業年資.value = PlayerPrefs.GetInt("py_value_2_auto");
                //P1
                玩家1.GetComponent<player_state>().year[0].value = PlayerPrefs.GetInt("y0_1_auto");
                玩家1.GetComponent<player_state>().year[1].value = PlayerPrefs.GetInt("y1_1_auto");
                玩家1.GetComponent<player_state>().year[2].value = PlayerPrefs.GetInt("y2_1_auto");
                玩家1.GetComponent<player_state>().year[3].value = PlayerPrefs.GetInt("y3_1_auto");
                玩家1.GetComponent<player_state>().year[4].value = PlayerPrefs.GetInt("y4_1_auto");
                玩家1.GetComponent<player_state>().year[5].value = PlayerPrefs.GetInt("y5_1_auto");
                玩家1.GetComponent<player_state>().year[6].value = PlayerPrefs.GetInt("y6_1_auto");
                玩家1.GetComponent<player_state>().year[7].value = PlayerPrefs.GetInt("y7_1_auto");
                玩家1.GetComponent<player_state>().year[8].value = PlayerPrefs.GetInt("y8_1_auto");
                玩家1.GetComponent<player_state>().year[9].value = PlayerPrefs.GetInt("y9_1_auto");
                玩家1.GetComponent<player_state>().year[10].value = PlayerPrefs.GetInt("y10_1_auto");
                玩家1.GetComponent<player_state>().year[11].value = PlayerPrefs.GetInt("y11_1_auto");
                //P1能力
                玩家1.GetComponent<player_state>().ability[0].value = PlayerPrefs.GetInt("a0_1_auto");
                玩家1.GetComponent<player_state>().ability[1].value = PlayerPrefs.GetInt("a1_1_auto");
                玩家1.GetComponent<player_state>().ability[2].value = PlayerPrefs.GetInt("a2_1_auto");
                玩家1.GetComponent<player_state>().ability[3].value = PlayerPrefs.GetInt("a3_1_auto");
                玩家1.GetComponent<player_state>().ability[4].value = PlayerPrefs.GetInt("a4_1_auto");
                玩家1.GetComponent<player_state>().ability[5].value = PlayerPrefs.GetInt("a5_1_auto");
                玩家1.GetComponent<player_state>().ability[6].value = PlayerPrefs.GetInt("a6_1_auto");
                玩家1.GetComponent<player_state>().ability[7].value = PlayerPrefs.GetInt("a7_1_auto");

                //P2
                玩家2.GetComponent<player_state1>().year[0].value = PlayerPrefs.GetInt("y0_2_auto");
                玩家2.GetComponent<player_state1>().year[1].value = PlayerPrefs.GetInt("y1_2_auto");
                玩家2.GetComponent<player_state1>().year[2].value = PlayerPrefs.GetInt("y2_2_auto");
                玩家2.GetComponent<player_state1>().year[3].value = PlayerPrefs.GetInt("y3_2_auto");
                玩家2.GetComponent<player_state1>().year[4].value = PlayerPrefs.GetInt("y4_2_auto");
                玩家2.GetComponent<player_state1>().year[5].value = PlayerPrefs.GetInt("y5_2_auto");
                玩家2.GetComponent<player_state1>().year[6].value = PlayerPrefs.GetInt("y6_2_auto");
                玩家2.GetComponent<player_state1>().year[7].value = PlayerPrefs.GetInt("y7_2_auto");
                玩家2.GetComponent<player_state1>().year[8].value = PlayerPrefs.GetInt("y8_2_auto");
                玩家2.GetComponent<player_state1>().year[9].value = PlayerPrefs.GetInt("y9_2_auto");
                玩家2.GetComponent<player_state1>().year[10].value = PlayerPrefs.GetInt("y10_2_auto");
                玩家2.GetComponent<player_state1>().year[11].value = PlayerPrefs.GetInt("y11_2_auto");
                //P2能力
                玩家2.GetComponent<player_state1>().ability[0].value = PlayerPrefs.GetInt("a0_2_auto");
                玩家2.GetComponent<player_state1>().ability[1].value = PlayerPrefs.GetInt("a1_2_auto");
                玩家2.GetComponent<player_state1>().ability[2].value = PlayerPrefs.GetInt("a2_2_auto");
                玩家2.GetComponent<player_state1>().ability[3].value = PlayerPrefs.GetInt("a3_2_auto");
                玩家2.GetComponent<player_state1>().ability[4].value = PlayerPrefs.GetInt("a4_2_auto");
                玩家2.GetComponent<player_state1>().ability[5].value = PlayerPrefs.GetInt("a5_2_auto");
                玩家2.GetComponent<player_state1>().ability[6].value = PlayerPrefs.GetInt("a6_2_auto");
                玩家2.GetComponent<player_state1>().ability[7].value = PlayerPrefs.GetInt("a7_2_auto");

                // The job tile Y key is job_tileY, but the field it fills is named job_tile_Y,
                // unlike job_tileX.
                玩家1.GetComponent<player_state>().job_tileX = PlayerPrefs.GetInt("job_tileX_1_auto");
                玩家1.GetComponent<player_state>().job_tile_Y = PlayerPrefs.GetInt("job_tileY_1_auto");
                玩家2.GetComponent<player_state1>().job_tileX = PlayerPrefs.GetInt("job_tileX_2_auto");
                玩家2.GetComponent<player_state1>().job_tile_Y = PlayerPrefs.GetInt("job_tileY_2_auto");

            }
            // The four slot checks are separate ifs, not else-ifs. If more than one flag is true,
            // each later block overwrites the earlier one, so s3 wins over s2, s2 over s1, and s1
            // over the autosave.
            if(GameObject.Find("LoadData").GetComponent<load_data>().load_s1 == true)
            {
                天數 = PlayerPrefs.GetInt("day_s1");
                角色選擇 = PlayerPrefs.GetInt("ch_num_s1");
                // Same key layout as the autosave block, with the suffix _s1. Any change to a key
                // has to be repeated in all four blocks.
                卡片系統.GetComponent<card_system>().cards[0].持有數 = PlayerPrefs.GetInt("card0_s1");
                卡片系統.GetComponent<card_system>().cards[1].持有數 = PlayerPrefs.GetInt("card1_s1");
                卡片系統.GetComponent<card_system>().cards[2].持有數 = PlayerPrefs.GetInt("card2_s1");
                卡片系統.GetComponent<card_system>().cards[3].持有數 = PlayerPrefs.GetInt("card3_s1");
                卡片系統.GetComponent<card_system>().cards[4].持有數 = PlayerPrefs.GetInt("card4_s1");
                卡片系統.GetComponent<card_system>().cards[5].持有數 = PlayerPrefs.GetInt("card5_s1");
                卡片系統.GetComponent<card_system>().cards[6].持有數 = PlayerPrefs.GetInt("card6_s1");
                卡片系統.GetComponent<card_system>().cards[7].持有數 = PlayerPrefs.GetInt("card7_s1");
                卡片系統.GetComponent<card_system>().cards[8].持有數 = PlayerPrefs.GetInt("card8_s1");
                卡片系統.GetComponent<card_system>().cards[9].持有數 = PlayerPrefs.GetInt("card9_s1");
                玩家1.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_1_s1");
                玩家1.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_1_s1");
                玩家2.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_2_s1");
                玩家2.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_2_s1");
                NPC.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_3_s1");
                NPC.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_3_s1");
                玩家1.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_1_s1");
                玩家2.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_2_s1");
                NPC.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_3_s1");
                玩家1.GetComponent<player_state>().HP = PlayerPrefs.GetInt("hp_1_s1");
                玩家2.GetComponent<player_state1>().HP = PlayerPrefs.GetInt("hp_2_s1");
                玩家1.GetComponent<player_state>().money = PlayerPrefs.GetInt("money_1_s1");
                玩家2.GetComponent<player_state1>().money = PlayerPrefs.GetInt("money_2_s1");
                玩家1.GetComponent<player_state>().薪資 = PlayerPrefs.GetInt("salary_1_s1");
                玩家2.GetComponent<player_state1>().薪資 = PlayerPrefs.GetInt("salary_2_s1");
                玩家1.GetComponent<player_state>().負債回合數 = PlayerPrefs.GetInt("minius_1_s1");
                玩家2.GetComponent<player_state1>().負債回合數 = PlayerPrefs.GetInt("minius_2_s1");
                玩家1.GetComponent<player_state>().負債倒數 = PlayerPrefs.GetInt("miniuscnt_1_s1");
                玩家2.GetComponent<player_state1>().負債倒數 = PlayerPrefs.GetInt("miniuscnt_2_s1");
                玩家1.GetComponent<player_state>().上班消耗體力 = PlayerPrefs.GetInt("hp_c_w_1_s1");
                玩家2.GetComponent<player_state1>().上班消耗體力 = PlayerPrefs.GetInt("hp_c_w_2_s1");
                玩家1.GetComponent<player_state>().上課消耗體力 = PlayerPrefs.GetInt("hp_c_c_1_s1");
                玩家2.GetComponent<player_state1>().上課消耗體力 = PlayerPrefs.GetInt("hp_c_c_2_s1");
                玩家1.GetComponent<player_state>().連續上班天數 = PlayerPrefs.GetInt("w_combo_1_s1");
                玩家2.GetComponent<player_state1>().連續上班天數 = PlayerPrefs.GetInt("w_combo_2_s1");
                玩家1.GetComponent<player_state>().請假天數 = PlayerPrefs.GetInt("pw_combo_1_s1");
                玩家2.GetComponent<player_state1>().請假天數 = PlayerPrefs.GetInt("pw_combo_2_s1");
                玩家1.GetComponent<player_state>().上課天數 = PlayerPrefs.GetInt("cday_1_s1");
                玩家1.GetComponent<player_state>().上課費用 = PlayerPrefs.GetInt("c_cost_1_s1");
                玩家1.GetComponent<player_state>().現職工作 = PlayerPrefs.GetString("now_work_1_s1");
                玩家2.GetComponent<player_state1>().現職工作 = PlayerPrefs.GetString("now_work_2_s1");
                玩家1.GetComponent<player_state>().專業年資.name = PlayerPrefs.GetString("pro_year_1_s1");
                玩家2.GetComponent<player_state1>().專業年資.name = PlayerPrefs.GetString("pro_year_2_s1");
                玩家1.GetComponent<player_state>().專業年資.value = PlayerPrefs.GetInt("py_value_1_s1");
                玩家2.GetComponent<player_state1>().專業年資.value = PlayerPrefs.GetInt("py_value_2_s1");
                //P1
                玩家1.GetComponent<player_state>().year[0].value = PlayerPrefs.GetInt("y0_1_s1");
                玩家1.GetComponent<player_state>().year[1].value = PlayerPrefs.GetInt("y1_1_s1");
                玩家1.GetComponent<player_state>().year[2].value = PlayerPrefs.GetInt("y2_1_s1");
                玩家1.GetComponent<player_state>().year[3].value = PlayerPrefs.GetInt("y3_1_s1");
                玩家1.GetComponent<player_state>().year[4].value = PlayerPrefs.GetInt("y4_1_s1");
                玩家1.GetComponent<player_state>().year[5].value = PlayerPrefs.GetInt("y5_1_s1");
                玩家1.GetComponent<player_state>().year[6].value = PlayerPrefs.GetInt("y6_1_s1");
                玩家1.GetComponent<player_state>().year[7].value = PlayerPrefs.GetInt("y7_1_s1");
                玩家1.GetComponent<player_state>().year[8].value = PlayerPrefs.GetInt("y8_1_s1");
                玩家1.GetComponent<player_state>().year[9].value = PlayerPrefs.GetInt("y9_1_s1");
                玩家1.GetComponent<player_state>().year[10].value = PlayerPrefs.GetInt("y10_1_s1");
                玩家1.GetComponent<player_state>().year[11].value = PlayerPrefs.GetInt("y11_1_s1");
                //P1能力
                玩家1.GetComponent<player_state>().ability[0].value = PlayerPrefs.GetInt("a0_1_s1");
                玩家1.GetComponent<player_state>().ability[1].value = PlayerPrefs.GetInt("a1_1_s1");
                玩家1.GetComponent<player_state>().ability[2].value = PlayerPrefs.GetInt("a2_1_s1");
                玩家1.GetComponent<player_state>().ability[3].value = PlayerPrefs.GetInt("a3_1_s1");
                玩家1.GetComponent<player_state>().ability[4].value = PlayerPrefs.GetInt("a4_1_s1");
                玩家1.GetComponent<player_state>().ability[5].value = PlayerPrefs.GetInt("a5_1_s1");
                玩家1.GetComponent<player_state>().ability[6].value = PlayerPrefs.GetInt("a6_1_s1");
                玩家1.GetComponent<player_state>().ability[7].value = PlayerPrefs.GetInt("a7_1_s1");

                //P2
                玩家2.GetComponent<player_state1>().year[0].value = PlayerPrefs.GetInt("y0_2_s1");
                玩家2.GetComponent<player_state1>().year[1].value = PlayerPrefs.GetInt("y1_2_s1");
                玩家2.GetComponent<player_state1>().year[2].value = PlayerPrefs.GetInt("y2_2_s1");
                玩家2.GetComponent<player_state1>().year[3].value = PlayerPrefs.GetInt("y3_2_s1");
                玩家2.GetComponent<player_state1>().year[4].value = PlayerPrefs.GetInt("y4_2_s1");
                玩家2.GetComponent<player_state1>().year[5].value = PlayerPrefs.GetInt("y5_2_s1");
                玩家2.GetComponent<player_state1>().year[6].value = PlayerPrefs.GetInt("y6_2_s1");
                玩家2.GetComponent<player_state1>().year[7].value = PlayerPrefs.GetInt("y7_2_s1");
                玩家2.GetComponent<player_state1>().year[8].value = PlayerPrefs.GetInt("y8_2_s1");
                玩家2.GetComponent<player_state1>().year[9].value = PlayerPrefs.GetInt("y9_2_s1");
                玩家2.GetComponent<player_state1>().year[10].value = PlayerPrefs.GetInt("y10_2_s1");
                玩家2.GetComponent<player_state1>().year[11].value = PlayerPrefs.GetInt("y11_2_s1");
                //P2能力
                玩家2.GetComponent<player_state1>().ability[0].value = PlayerPrefs.GetInt("a0_2_s1");
                玩家2.GetComponent<player_state1>().ability[1].value = PlayerPrefs.GetInt("a1_2_s1");
                玩家2.GetComponent<player_state1>().ability[2].value = PlayerPrefs.GetInt("a2_2_s1");
                玩家2.GetComponent<player_state1>().ability[3].value = PlayerPrefs.GetInt("a3_2_s1");
                玩家2.GetComponent<player_state1>().ability[4].value = PlayerPrefs.GetInt("a4_2_s1");
                玩家2.GetComponent<player_state1>().ability[5].value = PlayerPrefs.GetInt("a5_2_s1");
                玩家2.GetComponent<player_state1>().ability[6].value = PlayerPrefs.GetInt("a6_2_s1");
                玩家2.GetComponent<player_state1>().ability[7].value = PlayerPrefs.GetInt("a7_2_s1");

                玩家1.GetComponent<player_state>().job_tileX = PlayerPrefs.GetInt("job_tileX_1_s1");
                玩家1.GetComponent<player_state>().job_tile_Y = PlayerPrefs.GetInt("job_tileY_1_s1");
                玩家2.GetComponent<player_state1>().job_tileX = PlayerPrefs.GetInt("job_tileX_2_s1");
                玩家2.GetComponent<player_state1>().job_tile_Y = PlayerPrefs.GetInt("job_tileY_2_s1");

            }
            // Second manual slot: the same fields and order as the blocks above, read from keys
            // ending in _s2.
            if (GameObject.Find("LoadData").GetComponent<load_data>().load_s2 == true)
            {
                天數 = PlayerPrefs.GetInt("day_s2");
                角色選擇 = PlayerPrefs.GetInt("ch_num_s2");
                卡片系統.GetComponent<card_system>().cards[0].持有數 = PlayerPrefs.GetInt("card0_s2");
                卡片系統.GetComponent<card_system>().cards[1].持有數 = PlayerPrefs.GetInt("card1_s2");
                卡片系統.GetComponent<card_system>().cards[2].持有數 = PlayerPrefs.GetInt("card2_s2");
                卡片系統.GetComponent<card_system>().cards[3].持有數 = PlayerPrefs.GetInt("card3_s2");
                卡片系統.GetComponent<card_system>().cards[4].持有數 = PlayerPrefs.GetInt("card4_s2");
                卡片系統.GetComponent<card_system>().cards[5].持有數 = PlayerPrefs.GetInt("card5_s2");
                卡片系統.GetComponent<card_system>().cards[6].持有數 = PlayerPrefs.GetInt("card6_s2");
                卡片系統.GetComponent<card_system>().cards[7].持有數 = PlayerPrefs.GetInt("card7_s2");
                卡片系統.GetComponent<card_system>().cards[8].持有數 = PlayerPrefs.GetInt("card8_s2");
                卡片系統.GetComponent<card_system>().cards[9].持有數 = PlayerPrefs.GetInt("card9_s2");
                玩家1.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_1_s2");
                玩家1.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_1_s2");
                玩家2.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_2_s2");
                玩家2.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_2_s2");
                NPC.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_3_s2");
                NPC.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_3_s2");
                玩家1.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_1_s2");
                玩家2.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_2_s2");
                NPC.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_3_s2");
                玩家1.GetComponent<player_state>().HP = PlayerPrefs.GetInt("hp_1_s2");
                玩家2.GetComponent<player_state1>().HP = PlayerPrefs.GetInt("hp_2_s2");
                玩家1.GetComponent<player_state>().money = PlayerPrefs.GetInt("money_1_s2");
                玩家2.GetComponent<player_state1>().money = PlayerPrefs.GetInt("money_2_s2");
                玩家1.GetComponent<player_state>().薪資 = PlayerPrefs.GetInt("salary_1_s2");
                玩家2.GetComponent<player_state1>().薪資 = PlayerPrefs.GetInt("salary_2_s2");
                玩家1.GetComponent<player_state>().負債回合數 = PlayerPrefs.GetInt("minius_1_s2");
                玩家2.GetComponent<player_state1>().負債回合數 = PlayerPrefs.GetInt("minius_2_s2");
                玩家1.GetComponent<player_state>().負債倒數 = PlayerPrefs.GetInt("miniuscnt_1_s2");
                玩家2.GetComponent<player_state1>().負債倒數 = PlayerPrefs.GetInt("miniuscnt_2_s2");
                玩家1.GetComponent<player_state>().上班消耗體力 = PlayerPrefs.GetInt("hp_c_w_1_s2");
                玩家2.GetComponent<player_state1>().上班消耗體力 = PlayerPrefs.GetInt("hp_c_w_2_s2");
                玩家1.GetComponent<player_state>().上課消耗體力 = PlayerPrefs.GetInt("hp_c_c_1_s2");
                玩家2.GetComponent<player_state1>().上課消耗體力 = PlayerPrefs.GetInt("hp_c_c_2_s2");
                玩家1.GetComponent<player_state>().連續上班天數 = PlayerPrefs.GetInt("w_combo_1_s2");
                玩家2.GetComponent<player_state1>().連續上班天數 = PlayerPrefs.GetInt("w_combo_2_s2");
                玩家1.GetComponent<player_state>().請假天數 = PlayerPrefs.GetInt("pw_combo_1_s2");
                玩家2.GetComponent<player_state1>().請假天數 = PlayerPrefs.GetInt("pw_combo_2_s2");
                玩家1.GetComponent<player_state>().上課天數 = PlayerPrefs.GetInt("cday_1_s2");
                玩家1.GetComponent<player_state>().上課費用 = PlayerPrefs.GetInt("c_cost_1_s2");
                玩家1.GetComponent<player_state>().現職工作 = PlayerPrefs.GetString("now_work_1_s2");
                玩家2.GetComponent<player_state1>().現職工作 = PlayerPrefs.GetString("now_work_2_s2");
                玩家1.GetComponent<player_state>().專業年資.name = PlayerPrefs.GetString("pro_year_1_s2");
                玩家2.GetComponent<player_state1>().專業年資.name = PlayerPrefs.GetString("pro_year_2_s2");
                玩家1.GetComponent<player_state>().專業年資.value = PlayerPrefs.GetInt("py_value_1_s2");
                玩家2.GetComponent<player_state1>().專業年資.value = PlayerPrefs.GetInt("py_value_2_s2");
                //P1
                玩家1.GetComponent<player_state>().year[0].value = PlayerPrefs.GetInt("y0_1_s2");
                玩家1.GetComponent<player_state>().year[1].value = PlayerPrefs.GetInt("y1_1_s2");
                玩家1.GetComponent<player_state>().year[2].value = PlayerPrefs.GetInt("y2_1_s2");
                玩家1.GetComponent<player_state>().year[3].value = PlayerPrefs.GetInt("y3_1_s2");
                玩家1.GetComponent<player_state>().year[4].value = PlayerPrefs.GetInt("y4_1_s2");
                玩家1.GetComponent<player_state>().year[5].value = PlayerPrefs.GetInt("y5_1_s2");
                玩家1.GetComponent<player_state>().year[6].value = PlayerPrefs.GetInt("y6_1_s2");
                玩家1.GetComponent<player_state>().year[7].value = PlayerPrefs.GetInt("y7_1_s2");
                玩家1.GetComponent<player_state>().year[8].value = PlayerPrefs.GetInt("y8_1_s2");
                玩家1.GetComponent<player_state>().year[9].value = PlayerPrefs.GetInt("y9_1_s2");
                玩家1.GetComponent<player_state>().year[10].value = PlayerPrefs.GetInt("y10_1_s2");
                玩家1.GetComponent<player_state>().year[11].value = PlayerPrefs.GetInt("y11_1_s2");
                //P1能力
                玩家1.GetComponent<player_state>().ability[0].value = PlayerPrefs.GetInt("a0_1_s2");
                玩家1.GetComponent<player_state>().ability[1].value = PlayerPrefs.GetInt("a1_1_s2");
                玩家1.GetComponent<player_state>().ability[2].value = PlayerPrefs.GetInt("a2_1_s2");
                玩家1.GetComponent<player_state>().ability[3].value = PlayerPrefs.GetInt("a3_1_s2");
                玩家1.GetComponent<player_state>().ability[4].value = PlayerPrefs.GetInt("a4_1_s2");
                玩家1.GetComponent<player_state>().ability[5].value = PlayerPrefs.GetInt("a5_1_s2");
                玩家1.GetComponent<player_state>().ability[6].value = PlayerPrefs.GetInt("a6_1_s2");
                玩家1.GetComponent<player_state>().ability[7].value = PlayerPrefs.GetInt("a7_1_s2");

                //P2
                玩家2.GetComponent<player_state1>().year[0].value = PlayerPrefs.GetInt("y0_2_s2");
                玩家2.GetComponent<player_state1>().year[1].value = PlayerPrefs.GetInt("y1_2_s2");
                玩家2.GetComponent<player_state1>().year[2].value = PlayerPrefs.GetInt("y2_2_s2");
                玩家2.GetComponent<player_state1>().year[3].value = PlayerPrefs.GetInt("y3_2_s2");
                玩家2.GetComponent<player_state1>().year[4].value = PlayerPrefs.GetInt("y4_2_s2");
                玩家2.GetComponent<player_state1>().year[5].value = PlayerPrefs.GetInt("y5_2_s2");
                玩家2.GetComponent<player_state1>().year[6].value = PlayerPrefs.GetInt("y6_2_s2");
                玩家2.GetComponent<player_state1>().year[7].value = PlayerPrefs.GetInt("y7_2_s2");
                玩家2.GetComponent<player_state1>().year[8].value = PlayerPrefs.GetInt("y8_2_s2");
                玩家2.GetComponent<player_state1>().year[9].value = PlayerPrefs.GetInt("y9_2_s2");
                玩家2.GetComponent<player_state1>().year[10].value = PlayerPrefs.GetInt("y10_2_s2");
                玩家2.GetComponent<player_state1>().year[11].value = PlayerPrefs.GetInt("y11_2_s2");
                //P2能力
                玩家2.GetComponent<player_state1>().ability[0].value = PlayerPrefs.GetInt("a0_2_s2");
                玩家2.GetComponent<player_state1>().ability[1].value = PlayerPrefs.GetInt("a1_2_s2");
                玩家2.GetComponent<player_state1>().ability[2].value = PlayerPrefs.GetInt("a2_2_s2");
                玩家2.GetComponent<player_state1>().ability[3].value = PlayerPrefs.GetInt("a3_2_s2");
                玩家2.GetComponent<player_state1>().ability[4].value = PlayerPrefs.GetInt("a4_2_s2");
                玩家2.GetComponent<player_state1>().ability[5].value = PlayerPrefs.GetInt("a5_2_s2");
                玩家2.GetComponent<player_state1>().ability[6].value = PlayerPrefs.GetInt("a6_2_s2");
                玩家2.GetComponent<player_state1>().ability[7].value = PlayerPrefs.GetInt("a7_2_s2");

                玩家1.GetComponent<player_state>().job_tileX = PlayerPrefs.GetInt("job_tileX_1_s2");
                玩家1.GetComponent<player_state>().job_tile_Y = PlayerPrefs.GetInt("job_tileY_1_s2");
                玩家2.GetComponent<player_state1>().job_tileX = PlayerPrefs.GetInt("job_tileX_2_s2");
                玩家2.GetComponent<player_state1>().job_tile_Y = PlayerPrefs.GetInt("job_tileY_2_s2");

            }
            // Third manual slot, keys ending in _s3. It is the last of the four load checks, so
            // its values stand if several flags are set.
            if (GameObject.Find("LoadData").GetComponent<load_data>().load_s3 == true)
            {
                天數 = PlayerPrefs.GetInt("day_s3");
                角色選擇 = PlayerPrefs.GetInt("ch_num_s3");
                卡片系統.GetComponent<card_system>().cards[0].持有數 = PlayerPrefs.GetInt("card0_s3");
                卡片系統.GetComponent<card_system>().cards[1].持有數 = PlayerPrefs.GetInt("card1_s3");
                卡片系統.GetComponent<card_system>().cards[2].持有數 = PlayerPrefs.GetInt("card2_s3");
                卡片系統.GetComponent<card_system>().cards[3].持有數 = PlayerPrefs.GetInt("card3_s3");
                卡片系統.GetComponent<card_system>().cards[4].持有數 = PlayerPrefs.GetInt("card4_s3");
                卡片系統.GetComponent<card_system>().cards[5].持有數 = PlayerPrefs.GetInt("card5_s3");
                卡片系統.GetComponent<card_system>().cards[6].持有數 = PlayerPrefs.GetInt("card6_s3");
                卡片系統.GetComponent<card_system>().cards[7].持有數 = PlayerPrefs.GetInt("card7_s3");
                卡片系統.GetComponent<card_system>().cards[8].持有數 = PlayerPrefs.GetInt("card8_s3");
                卡片系統.GetComponent<card_system>().cards[9].持有數 = PlayerPrefs.GetInt("card9_s3");
                玩家1.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_1_s3");
                玩家1.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_1_s3");
                玩家2.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_2_s3");
                玩家2.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_2_s3");
                NPC.GetComponent<player_scrpit1>().tileX = PlayerPrefs.GetInt("tileX_3_s3");
                NPC.GetComponent<player_scrpit1>().tileY = PlayerPrefs.GetInt("tileY_3_s3");
                玩家1.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_1_s3");
                玩家2.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_2_s3");
                NPC.GetComponent<player_scrpit1>().unit_direction = PlayerPrefs.GetInt("dir_3_s3");
                玩家1.GetComponent<player_state>().HP = PlayerPrefs.GetInt("hp_1_s3");
                玩家2.GetComponent<player_state1>().HP = PlayerPrefs.GetInt("hp_2_s3");
                玩家1.GetComponent<player_state>().money = PlayerPrefs.GetInt("money_1_s3");
                玩家2.GetComponent<player_state1>().money = PlayerPrefs.GetInt("money_2_s3");
                玩家1.GetComponent<player_state>().薪資 = PlayerPrefs.GetInt("salary_1_s3");
                玩家2.GetComponent<player_state1>().薪資 = PlayerPrefs.GetInt("salary_2_s3");
                玩家1.GetComponent<player_state>().負債回合數 = PlayerPrefs.GetInt("minius_1_s3");
                玩家2.GetComponent<player_state1>().負債回合數 = PlayerPrefs.GetInt("minius_2_s3");
                玩家1.GetComponent<player_state>().負債倒數 = PlayerPrefs.GetInt("miniuscnt_1_s3");
                玩家2.GetComponent<player_state1>().負債倒數 = PlayerPrefs.GetInt("miniuscnt_2_s3");
                玩家1.GetComponent<player_state>().上班消耗體力 = PlayerPrefs.GetInt("hp_c_w_1_s3");
                玩家2.GetComponent<player_state1>().上班消耗體力 = PlayerPrefs.GetInt("hp_c_w_2_s3");
                玩家1.GetComponent<player_state>().上課消耗體力 = PlayerPrefs.GetInt("hp_c_c_1_s3");
                玩家2.GetComponent<player_state1>().上課消耗體力 = PlayerPrefs.GetInt("hp_c_c_2_s3");
                玩家1.GetComponent<player_state>().連續上班天數 = PlayerPrefs.GetInt("w_combo_1_s3");
                玩家2.GetComponent<player_state1>().連續上班天數 = PlayerPrefs.GetInt("w_combo_2_s3");
                玩家1.GetComponent<player_state>().請假天數 = PlayerPrefs.GetInt("pw_combo_1_s3");
                玩家2.GetComponent<player_state1>().請假天數 = PlayerPrefs.GetInt("pw_combo_2_s3");
                玩家1.GetComponent<player_state>().上課天數 = PlayerPrefs.GetInt("cday_1_s3");
                玩家1.GetComponent<player_state>().上課費用 = PlayerPrefs.GetInt("c_cost_1_s3");
                玩家1.GetComponent<player_state>().現職工作 = PlayerPrefs.GetString("now_work_1_s3");
                玩家2.GetComponent<player_state1>().現職工作 = PlayerPrefs.GetString("now_work_2_s3");
                玩家1.GetComponent<player_state>().專業年資.name = PlayerPrefs.GetString("pro_year_1_s3");
                玩家2.GetComponent<player_state1>().專業年資.name = PlayerPrefs.GetString("pro_year_2_s3");
                玩家1.GetComponent<player_state>().專業年資.value = PlayerPrefs.GetInt("py_value_1_s3");
                玩家2.GetComponent<player_state1>().專業年資.value = PlayerPrefs.GetInt("py_value_2_s3");
                //P1
                玩家1.GetComponent<player_state>().year[0].value = PlayerPrefs.GetInt("y0_1_s3");
                玩家1.GetComponent<player_state>().year[1].value = PlayerPrefs.GetInt("y1_1_s3");
                玩家1.GetComponent<player_state>().year[2].value = PlayerPrefs.GetInt("y2_1_s3");
                玩家1.GetComponent<player_state>().year[3].value = PlayerPrefs.GetInt("y3_1_s3");
                玩家1.GetComponent<player_state>().year[4].value = PlayerPrefs.GetInt("y4_1_s3");
                玩家1.GetComponent<player_state>().year[5].value = PlayerPrefs.GetInt("y5_1_s3");
                玩家1.GetComponent<player_state>().year[6].value = PlayerPrefs.GetInt("y6_1_s3");
                玩家1.GetComponent<player_state>().year[7].value = PlayerPrefs.GetInt("y7_1_s3");
                玩家1.GetComponent<player_state>().year[8].value = PlayerPrefs.GetInt("y8_1_s3");
                玩家1.GetComponent<player_state>().year[9].value = PlayerPrefs.GetInt("y9_1_s3");
                玩家1.GetComponent<player_state>().year[10].value = PlayerPrefs.GetInt("y10_1_s3");
                玩家1.GetComponent<player_state>().year[11].value = PlayerPrefs.GetInt("y11_1_s3");
                //P1能力
                玩家1.GetComponent<player_state>().ability[0].value = PlayerPrefs.GetInt("a0_1_s3");
                玩家1.GetComponent<player_state>().ability[1].value = PlayerPrefs.GetInt("a1_1_s3");
                玩家1.GetComponent<player_state>().ability[2].value = PlayerPrefs.GetInt("a2_1_s3");
                玩家1.GetComponent<player_state>().ability[3].value = PlayerPrefs.GetInt("a3_1_s3");
                玩家1.GetComponent<player_state>().ability[4].value = PlayerPrefs.GetInt("a4_1_s3");
                玩家1.GetComponent<player_state>().ability[5].value = PlayerPrefs.GetInt("a5_1_s3");
                玩家1.GetComponent<player_state>().ability[6].value = PlayerPrefs.GetInt("a6_1_s3");
                玩家1.GetComponent<player_state>().ability[7].value = PlayerPrefs.GetInt("a7_1_s3");

                //P2
                玩家2.GetComponent<player_state1>().year[0].value = PlayerPrefs.GetInt("y0_2_s3");
                玩家2.GetComponent<player_state1>().year[1].value = PlayerPrefs.GetInt("y1_2_s3");
                玩家2.GetComponent<player_state1>().year[2].value = PlayerPrefs.GetInt("y2_2_s3");
                玩家2.GetComponent<player_state1>().year[3].value = PlayerPrefs.GetInt("y3_2_s3");
                玩家2.GetComponent<player_state1>().year[4].value = PlayerPrefs.GetInt("y4_2_s3");
                玩家2.GetComponent<player_state1>().year[5].value = PlayerPrefs.GetInt("y5_2_s3");
                玩家2.GetComponent<player_state1>().year[6].value = PlayerPrefs.GetInt("y6_2_s3");
                玩家2.GetComponent<player_state1>().year[7].value = PlayerPrefs.GetInt("y7_2_s3");
                玩家2.GetComponent<player_state1>().year[8].value = PlayerPrefs.GetInt("y8_2_s3");
                玩家2.GetComponent<player_state1>().year[9].value = PlayerPrefs.GetInt("y9_2_s3");
                玩家2.GetComponent<player_state1>().year[10].value = PlayerPrefs.GetInt("y10_2_s3");
                玩家2.GetComponent<player_state1>().year[11].value = PlayerPrefs.GetInt("y11_2_s3");
                //P2能力
                玩家2.GetComponent<player_state1>().ability[0].value = PlayerPrefs.GetInt("a0_2_s3");
                玩家2.GetComponent<player_state1>().ability[1].value = PlayerPrefs.GetInt("a1_2_s3");
                玩家2.GetComponent<player_state1>().ability[2].value = PlayerPrefs.GetInt("a2_2_s3");
                玩家2.GetComponent<player_state1>().ability[3].value = PlayerPrefs.GetInt("a3_2_s3");
                玩家2.GetComponent<player_state1>().ability[4].value = PlayerPrefs.GetInt("a4_2_s3");
                玩家2.GetComponent<player_state1>().ability[5].value = PlayerPrefs.GetInt("a5_2_s3");
                玩家2.GetComponent<player_state1>().ability[6].value = PlayerPrefs.GetInt("a6_2_s3");
                玩家2.GetComponent<player_state1>().ability[7].value = PlayerPrefs.GetInt("a7_2_s3");

                玩家1.GetComponent<player_state>().job_tileX = PlayerPrefs.GetInt("job_tileX_1_s3");
                玩家1.GetComponent<player_state>().job_tile_Y = PlayerPrefs.GetInt("job_tileY_1_s3");
                玩家2.GetComponent<player_state1>().job_tileX = PlayerPrefs.GetInt("job_tileX_2_s3");
                玩家2.GetComponent<player_state1>().job_tile_Y = PlayerPrefs.GetInt("job_tileY_2_s3");

            }
            // Applies the looks for the 角色選擇 value just loaded. A slot saved with 1 puts the
            // knight on 玩家1, for example. With no slot loaded, 角色選擇 keeps its Inspector value and
            // the same mapping applies.
            if (角色選擇 == 1)
            {
                玩家1.GetComponent<Animator>().runtimeAnimatorController= knight_a;
                玩家1.GetComponent<SpriteRenderer>().sprite = knight_sprite;
                P1_img.sprite = K_image;
                P1_avator.sprite = avator_K;

                玩家2.GetComponent<Animator>().runtimeAnimatorController = loli_a;
                玩家2.GetComponent<SpriteRenderer>().sprite = loli_sprite;
                P2_img.sprite = L_image;
                P2_avator.sprite = avator_L;
                角色選擇 = 1;
            }

            // Mirror of the branch above. Since 角色選擇 holds one value, at most one of the two runs.
            if (角色選擇 == 2)
            {
                玩家1.GetComponent<Animator>().runtimeAnimatorController = loli_a;
                玩家1.GetComponent<SpriteRenderer>().sprite = loli_sprite;
                P1_img.sprite = L_image;
                P1_avator.sprite = avator_L;

                玩家2.GetComponent<Animator>().runtimeAnimatorController = knight_a;
                玩家2.GetComponent<SpriteRenderer>().sprite = knight_sprite;
                P2_img.sprite = K_image;
                P2_avator.sprite = avator_K;
                角色選擇 = 2;
            }

            // Runs after the save blocks, so a char_num of 1 or 2 replaces both the visuals and
            // all sixteen ability values a slot just loaded. Only 角色選擇 is reassigned. Day, money
            // and positions keep what was read.
            if (GameObject.Find("LoadData").GetComponent<load_data>().char_num == 1)
            {
                玩家1.GetComponent<Animator>().runtimeAnimatorController = knight_a;
                玩家1.GetComponent<SpriteRenderer>().sprite = knight_sprite;
                P1_img.sprite = K_image;
                P1_avator.sprite = avator_K;

                玩家2.GetComponent<Animator>().runtimeAnimatorController = loli_a;
                玩家2.GetComponent<SpriteRenderer>().sprite = loli_sprite;
                P2_img.sprite = L_image;
                P2_avator.sprite = avator_L;
                角色選擇 = 1;

                // The knight side always gets abilities {2,6,7,4,0,0,6,0} and the loli side
                // {7,5,3,0,2,1,1,6}. With char_num 1 that means 玩家1 = knight values and 玩家2 = loli
                // values; char_num 2 swaps which player receives each list.
                玩家1.GetComponent<player_state>().ability[0].value = 2;
                玩家1.GetComponent<player_state>().ability[1].value = 6;
                玩家1.GetComponent<player_state>().ability[2].value = 7;
                玩家1.GetComponent<player_state>().ability[3].value = 4;
                玩家1.GetComponent<player_state>().ability[4].value = 0;
                玩家1.GetComponent<player_state>().ability[5].value = 0;
                玩家1.GetComponent<player_state>().ability[6].value = 6;
                玩家1.GetComponent<player_state>().ability[7].value = 0;
                
                玩家2.GetComponent<player_state1>().ability[0].value = 7;
                玩家2.GetComponent<player_state1>().ability[1].value = 5;
                玩家2.GetComponent<player_state1>().ability[2].value = 3;
                玩家2.GetComponent<player_state1>().ability[3].value = 0;
                玩家2.GetComponent<player_state1>().ability[4].value = 2;
                玩家2.GetComponent<player_state1>().ability[5].value = 1;
                玩家2.GetComponent<player_state1>().ability[6].value = 1;
                玩家2.GetComponent<player_state1>().ability[7].value = 6;
            }
            if (GameObject.Find("LoadData").GetComponent<load_data>().char_num == 2)
            {
                玩家1.GetComponent<Animator>().runtimeAnimatorController = loli_a;
                玩家1.GetComponent<SpriteRenderer>().sprite = loli_sprite;
                P1_img.sprite = L_image;
                P1_avator.sprite = avator_L;

                玩家2.GetComponent<Animator>().runtimeAnimatorController = knight_a;
                玩家2.GetComponent<SpriteRenderer>().sprite = knight_sprite;
                P2_img.sprite = K_image;
                P2_avator.sprite = avator_K;
                角色選擇 = 2;
                // Here 玩家2 is the knight, so it gets the knight list {2,6,7,4,0,0,6,0} and 玩家1 the
                // loli list {7,5,3,0,2,1,1,6}, the reverse of the branch above.
                玩家2.GetComponent<player_state1>().ability[0].value = 2;
                玩家2.GetComponent<player_state1>().ability[1].value = 6;
                玩家2.GetComponent<player_state1>().ability[2].value = 7;
                玩家2.GetComponent<player_state1>().ability[3].value = 4;
                玩家2.GetComponent<player_state1>().ability[4].value = 0;
                玩家2.GetComponent<player_state1>().ability[5].value = 0;
                玩家2.GetComponent<player_state1>().ability[6].value = 6;
                玩家2.GetComponent<player_state1>().ability[7].value = 0;

                玩家1.GetComponent<player_state>().ability[0].value = 7;
                玩家1.GetComponent<player_state>().ability[1].value = 5;
                玩家1.GetComponent<player_state>().ability[2].value = 3;
                玩家1.GetComponent<player_state>().ability[3].value = 0;
                玩家1.GetComponent<player_state>().ability[4].value = 2;
                玩家1.GetComponent<player_state>().ability[5].value = 1;
                玩家1.GetComponent<player_state>().ability[6].value = 1;
                玩家1.GetComponent<player_state>().ability[7].value = 6;
            }
        }


    }

    // Update is called once per frame
    void Update()
    {
        // One-time ready step: on the first frame 玩家1 has stopped moving, it removes the loading
        // image and puts the turn back to 玩家1. is_inital then blocks this from running again, even
        // if 停止移動 later goes false.
        if (玩家1.GetComponent<player_scrpit1>().停止移動 == true && is_inital == false)
        {
            Debug.Log("XXXXX");
            LOADING圖.gameObject.SetActive(false);
            回合 = 1;
            is_inital = true;
        }

        // Re-read every frame, so the UI toggling below always acts on the object the player's
        // state component currently reports. If that reference is null, the SetActive calls below
        // throw.
        P1_UI = 玩家1.GetComponent<player_state>().自己的UI;
      
        P2_UI = 玩家2.GetComponent<player_state1>().自己的UI;
        // Refreshes all three day labels every frame, so a change to 天數 from anywhere shows up on
        // the next frame.
        天數文字1.text = "Day " + 天數;
        天數文字2.text = "Day " + 天數;
        天數文字3.text = "Day " + 天數;



        switch (回合)
        {
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;


        }
        // During 玩家1's turn, auto_save on this object's save_data is set true on every frame, not
        // just once. That component must sit on the same GameObject, or this line throws.
        if (回合 == 1)
        {
            

            gameObject.GetComponent<save_data>().auto_save = true;
            now_play = 玩家1;
            // Each turn block turns its unit's UI on and the other two off. Because this repeats
            // every frame, any other code that opens a panel belonging to another unit is undone
            // on the next frame.
            P1_UI.gameObject.SetActive(true);
            npc_ui.gameObject.SetActive(false);
            P2_UI.gameObject.SetActive(false);
            // Exactly one of the three my_turn flags is true for 回合 values 1 to 3. The NPC's flag
            // lives on npc_script, not player_scrpit1.
            玩家1.GetComponent<player_state>().my_turn = true;
            玩家2.GetComponent<player_state1>().my_turn = false;
            NPC.GetComponent<npc_script>().my_turn = false;

        }

        // Turn 2 hands control to 玩家2: its UI is shown, and its player_state1 my_turn is the only
        // flag set.
        if (回合 == 2)
        {
            now_play = 玩家2;
            P2_UI.gameObject.SetActive(true);
            P1_UI.gameObject.SetActive(false);
            npc_ui.gameObject.SetActive(false);
            玩家1.GetComponent<player_state>().my_turn = false;
            玩家2.GetComponent<player_state1>().my_turn = true;
            NPC.GetComponent<npc_script>().my_turn = false;

        }

        // Turn 3 hands control to the NPC and hides both player panels.
        if (回合 == 3)
        {
            now_play = NPC;
            npc_ui.gameObject.SetActive(true);
            P2_UI.gameObject.SetActive(false);
            P1_UI.gameObject.SetActive(false);
            玩家1.GetComponent<player_state>().my_turn = false;
            玩家2.GetComponent<player_state1>().my_turn = false;
            NPC.GetComponent<npc_script>().my_turn = true;
        }

        // Fires on the first frame 天數 equals 121, provided no ending has been chosen yet. The
        // choice, the latch and the game-over panel all happen in that single frame.
        if(天數 == 121 && 結局以判定 == false)
        {
            // The ending is judged from 玩家1's stats in both branches. 角色選擇 only chooses whether
            // the picture comes from K_結局 (玩家1 is the knight) or L_結局 (玩家1 is the loli).
            if(角色選擇 == 1)
            {
                // Branches are tried in order and the first match wins. A player with more than 60
                // idle turns gets one of the first two endings whatever their other stats are.
                // Each narrower test comes before the broader one it lies in (4 before 3, 6 and 7
                // before 5), so every ending can be reached.
                if (玩家1.GetComponent<player_state>().無業次數 > 60 && 玩家1.GetComponent<player_state>().打工次數 < 60)
                {
                    // Example: 無業次數 70 with 打工次數 50 lands here. With 打工次數 exactly 60, the strict
                    // test fails and the next branch catches it.
                    結局圖.sprite = K_結局[0];
                    結局提示框文字.text = "低下結局 - 流落街頭的遊民";
                }
                else if(玩家1.GetComponent<player_state>().無業次數 > 60 )
                {
                    // Example: 無業次數 70 with 打工次數 65 lands here.
                    結局圖.sprite = K_結局[1];
                    結局提示框文字.text = "低下結局 - 失業的魯蛇";
                }
                else if (玩家1.GetComponent<player_state>().打工次數 > 80)
                {
                    // Reached only with 無業次數 at most 60. For example, 無業次數 10 with 打工次數 81 lands
                    // here, but 打工次數 80 does not, because the test is strictly greater.
                    結局圖.sprite = K_結局[2];
                    結局提示框文字.text = "低下結局 - 忙碌的打工族";
                }
                else if (玩家1.GetComponent<player_state>().綜合指數 < 4 && 玩家1.GetComponent<player_state>().year[0].value > 40 )
                {
                    // Example: 綜合指數 3 with year[0] 41 gives picture index 4. The same player with
                    // year[0] 40 fails the strict test and drops to the next branch.
                    結局圖.sprite = K_結局[4];
                    結局提示框文字.text = "平凡結局 - 服務業店員";
                }
                else if (玩家1.GetComponent<player_state>().綜合指數 < 4)
                {
                    // Catches every remaining 綜合指數 below 4, which means year[0] is at most 40
                    // here.
                    結局圖.sprite = K_結局[3];
                    結局提示框文字.text = "平凡結局 - 平凡上班族";
                }
                else if (玩家1.GetComponent<player_state>().ability[5].value > 40 && 玩家1.GetComponent<player_state>().money > 200000)
                {
                    // From here on 綜合指數 is at least 4. Example: ability[5] 41 with money 200001
                    // lands here, while money of exactly 200000 does not.
                    結局圖.sprite = K_結局[6];
                    結局提示框文字.text = "人上人結局 - 企業老闆";
                }
                else if (玩家1.GetComponent<player_state>().ability[4].value > 30 && 玩家1.GetComponent<player_state>().ability[0].value > 30 && 玩家1.GetComponent<player_state>().ability[5].value > 40 && 玩家1.GetComponent<player_state>().money > 150000)
                {
                    // The branch above already takes any ability[5] over 40 with money over
                    // 200000. So this one is reached only with money from 150001 to 200000; for
                    // example, ability[4] 31, ability[0] 31, ability[5] 41 and money 180000 land
                    // here.
                    結局圖.sprite = K_結局[7];
                    結局提示框文字.text = "人上人結局 - 從政";
                }
                else if ( 玩家1.GetComponent<player_state>().ability[5].value > 30 )
                {
                    // Catches ability[5] of 31 or more that missed the two branches above. For
                    // example, ability[5] 45 with money 100000 lands here, and so does 35 with any
                    // money.
                    結局圖.sprite = K_結局[5];
                    結局提示框文字.text = "高階結局 - 分店經理";
                }

            }
            if (角色選擇 == 2)
            {
                // Same order, thresholds and 玩家1 stats as the knight branch above; only the sprite
                // array changes to L_結局, at the same indices.
                if (玩家1.GetComponent<player_state>().無業次數 > 60 && 玩家1.GetComponent<player_state>().打工次數 < 60)
                {
                    // Example as in the knight branch: 無業次數 70 with 打工次數 50 shows L_結局[0].
                    結局圖.sprite = L_結局[0];
                    結局提示框文字.text = "低下結局 - 流落街頭的遊民";
                }
                else if (玩家1.GetComponent<player_state>().無業次數 > 60)
                {
                    結局圖.sprite = L_結局[1];
                    結局提示框文字.text = "低下結局 - 失業的魯蛇";
                }
                else if (玩家1.GetComponent<player_state>().打工次數 > 80)
                {
                    結局圖.sprite = L_結局[2];
                    結局提示框文字.text = "低下結局 - 忙碌的打工族";
                }
                else if (玩家1.GetComponent<player_state>().綜合指數 < 4 && 玩家1.GetComponent<player_state>().year[0].value > 40)
                {
                    結局圖.sprite = L_結局[4];
                    結局提示框文字.text = "平凡結局 - 服務業店員";
                }
                else if (玩家1.GetComponent<player_state>().綜合指數 < 4)
                {
                    結局圖.sprite = L_結局[3];
                    結局提示框文字.text = "平凡結局 - 平凡上班族";
                }
                else if (玩家1.GetComponent<player_state>().ability[5].value > 40 && 玩家1.GetComponent<player_state>().money > 200000)
                {
                    // As in the knight branch, ability[5] over 40 with money over 200000 takes
                    // this one before the branch below can be tested.
                    結局圖.sprite = L_結局[6];
                    結局提示框文字.text = "人上人結局 - 企業老闆";
                }
                else if (玩家1.GetComponent<player_state>().ability[4].value > 30 && 玩家1.GetComponent<player_state>().ability[0].value > 30 && 玩家1.GetComponent<player_state>().ability[5].value > 40 && 玩家1.GetComponent<player_state>().money > 150000)
                {
                    結局圖.sprite = L_結局[7];
                    結局提示框文字.text = "人上人結局 - 從政";
                }
                else if (玩家1.GetComponent<player_state>().ability[5].value > 30)
                {
                    結局圖.sprite = L_結局[5];
                    結局提示框文字.text = "高階結局 - 分店經理";
                }

            }
            // Set even when no branch matched, for example with 綜合指數 4 or more and ability[5] at
            // most 30. In that case 結局圖 and 結局提示框文字 keep whatever sprite and text they already
            // held, and the game-over panel still opens.
            結局以判定 = true;
            // Starts the three-step sequence: this panel, then 遊戲結束確認 on its button shows the
            // prompt box, then 結局確認 calls 結局囉 to reveal 結局圖.
            遊戲結束.gameObject.SetActive(true);
        }
        
        
    }
}
