/*
 * Saves the running game into Unity PlayerPrefs under one of four key suffixes (_auto, _s1, _s2,
 * _s3) and keeps a save-slot panel showing what each slot holds. Buttons wired in Start call
 * save1, save2 and save3, and setting auto_save makes the next Update write the _auto set once and
 * then clear the flag. All four writers read the same sources: Game_Manager on this GameObject,
 * card_system on 背包系統, player_scrpit1 on 玩家1, 玩家2 and NPC, player_state on 玩家1 and player_state1
 * on 玩家2. Every frame, Update reads the day, character number, player 1's money and player 1's job
 * back from all four suffixes into arrays indexed 0 for auto and 1 to 3 for the manual slots, then
 * fills the matching UI entries. The writers and the display share no state except the PlayerPrefs
 * keys.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Must sit on the same GameObject as a Game_Manager, because every writer fetches it with
/// gameObject.GetComponent rather than through a field.
/// </summary>
public class save_data : MonoBehaviour
{
    /// <summary>
    /// One-shot request flag. While it is true, the next Update writes the _auto keys and sets it
    /// back to false, so each raise gives one snapshot, not one per frame. It is public, so the
    /// Inspector or any script holding this component can raise it.
    /// </summary>
    public bool auto_save;

    /// <summary>
    /// Sources and panel. 玩家1 must carry player_scrpit1 and player_state, 玩家2 must carry
    /// player_scrpit1 and player_state1, NPC needs only player_scrpit1 for position and facing, and
    /// 背包系統 needs card_system. 存檔頁面 is the panel that open_save shows and _return hides.
    /// </summary>
    public GameObject 玩家1, 玩家2, NPC, 背包系統,存檔頁面;
    /// <summary>
    /// Update uses these as avatar sprites: a slot whose saved character number is 1 shows k, and 2
    /// shows l.
    /// </summary>
    public Sprite k, l;//主角
    /// <summary>
    /// Start wires indices 1, 2 and 3 to save1, save2 and save3, so the array needs at least four
    /// entries. This script adds no listener to index 0, which matches the auto slot's display
    /// index.
    /// </summary>
    public Button[] 存檔;
    /// <summary>
    /// Per-slot UI, indexed like the caches below: 0 is the auto slot and 1 to 3 are the manual
    /// slots. An avator entry is activated once its slot has a nonzero saved day.
    /// </summary>
    public Image[] slect_bar,avator;
    /// <summary>
    /// Labels for player 1's money and for the day counter of each slot, using the same 0 to 3
    /// indexing. Update rewrites them every frame for filled slots.
    /// </summary>
    public Text[] money,day;
    /// <summary>
    /// 返回 hides the save panel and 開啟存檔頁面 shows it, through _return and open_save.
    /// </summary>
    public Button 返回,開啟存檔頁面;
    /// <summary>
    /// Per-frame caches of what PlayerPrefs holds for each slot, rebuilt near the end of every
    /// Update. Each needs at least four elements, or Update throws IndexOutOfRangeException every
    /// frame.
    /// </summary>
    public int[] Money,Day,char_number;
    /// <summary>
    /// Job icon and job label per slot, indexed 0 to 3. An icon is shown once its slot's now_work_1
    /// key holds a non-empty string.
    /// </summary>
    public Image[] 工作icon;
    public Text[] 工作文字;

    // Use this for initialization
    void Start()
    {
        
        // Wiring happens once, when Start runs. Every referenced button must be assigned before
        // then: a missing one throws here, and the listeners after it are never added.
        開啟存檔頁面.onClick.AddListener(open_save);
        返回.onClick.AddListener(_return);
        // The slot-n button calls saven. The same n is the index Update uses for that slot's icon,
        // label, avatar and texts, with 0 kept for the auto slot.
        存檔[1].onClick.AddListener(save1);
        存檔[2].onClick.AddListener(save2);
        存檔[3].onClick.AddListener(save3);
        
    }
    /// <summary>
    /// Writes a full snapshot to the _s1 keys and overwrites whatever slot 1 held. Keys follow
    /// field_owner_slot, where owner 1 is 玩家1, 2 is 玩家2 and 3 is NPC, so player 1's money in slot 1
    /// is money_1_s1. The writes go one by one with no rollback: a missing component or a short
    /// array throws partway through and leaves the slot with a mix of new and old values.
    /// </summary>
    public void save1()
    {
        // Day counter and character choice come from the Game_Manager on this GameObject. Update
        // reads day_s1 to decide whether slot 1 looks filled, so a save made while 天數 is 0 is
        // displayed as an empty slot.
        PlayerPrefs.SetInt("day_s1", gameObject.GetComponent<Game_Manager>().天數);
        PlayerPrefs.SetInt("ch_num_s1", gameObject.GetComponent<Game_Manager>().角色選擇);
        

        // Stores held counts for cards 0 to 9 only, one key each from card0_s1 to card9_s1. cards
        // needs at least ten entries, and any entry past index 9 is not stored.
        PlayerPrefs.SetInt("card0_s1", 背包系統.gameObject.GetComponent<card_system>().cards[0].持有數);
        PlayerPrefs.SetInt("card1_s1", 背包系統.gameObject.GetComponent<card_system>().cards[1].持有數);
        PlayerPrefs.SetInt("card2_s1", 背包系統.gameObject.GetComponent<card_system>().cards[2].持有數);
        PlayerPrefs.SetInt("card3_s1", 背包系統.gameObject.GetComponent<card_system>().cards[3].持有數);
        PlayerPrefs.SetInt("card4_s1", 背包系統.gameObject.GetComponent<card_system>().cards[4].持有數);       
        PlayerPrefs.SetInt("card5_s1", 背包系統.gameObject.GetComponent<card_system>().cards[5].持有數);
        PlayerPrefs.SetInt("card6_s1", 背包系統.gameObject.GetComponent<card_system>().cards[6].持有數);
        PlayerPrefs.SetInt("card7_s1", 背包系統.gameObject.GetComponent<card_system>().cards[7].持有數);
        PlayerPrefs.SetInt("card8_s1", 背包系統.gameObject.GetComponent<card_system>().cards[8].持有數);
        PlayerPrefs.SetInt("card9_s1", 背包系統.gameObject.GetComponent<card_system>().cards[9].持有數);

        // Grid position of both players and the NPC, all read from player_scrpit1. Owner 3 in
        // these keys always means the NPC.
        PlayerPrefs.SetInt("tileX_1_s1", 玩家1.GetComponent<player_scrpit1>().tileX);
        PlayerPrefs.SetInt("tileY_1_s1", 玩家1.GetComponent<player_scrpit1>().tileY);
        PlayerPrefs.SetInt("tileX_2_s1", 玩家2.GetComponent<player_scrpit1>().tileX);
        PlayerPrefs.SetInt("tileY_2_s1", 玩家2.GetComponent<player_scrpit1>().tileY);
        PlayerPrefs.SetInt("tileX_3_s1", NPC.GetComponent<player_scrpit1>().tileX);
        PlayerPrefs.SetInt("tileY_3_s1", NPC.GetComponent<player_scrpit1>().tileY);

        // Facing of each unit, stored as the raw integer unit_direction with no conversion.
        PlayerPrefs.SetInt("dir_1_s1", 玩家1.GetComponent<player_scrpit1>().unit_direction);
        PlayerPrefs.SetInt("dir_2_s1", 玩家2.GetComponent<player_scrpit1>().unit_direction);
        PlayerPrefs.SetInt("dir_3_s1", NPC.GetComponent<player_scrpit1>().unit_direction);

        // From here on, player 1's values come from player_state and player 2's from
        // player_state1. These are two different component types, so a value has to exist on both
        // before it can be saved for both players.
        PlayerPrefs.SetInt("hp_1_s1", 玩家1.GetComponent<player_state>().HP);
        PlayerPrefs.SetInt("hp_2_s1", 玩家2.GetComponent<player_state1>().HP);

        PlayerPrefs.SetInt("money_1_s1", 玩家1.GetComponent<player_state>().money);
        PlayerPrefs.SetInt("money_2_s1", 玩家2.GetComponent<player_state1>().money);

        // Salary per player goes under salary_1 and salary_2.
        PlayerPrefs.SetInt("salary_1_s1", 玩家1.GetComponent<player_state>().薪資);
        PlayerPrefs.SetInt("salary_2_s1", 玩家2.GetComponent<player_state1>().薪資);

        // The key prefix is spelled minius here and in every other slot. The spelling is part of
        // the key, so it has to stay identical in all four writers.
        PlayerPrefs.SetInt("minius_1_s1", 玩家1.GetComponent<player_state>().負債回合數);
        PlayerPrefs.SetInt("minius_2_s1", 玩家2.GetComponent<player_state1>().負債回合數);

        // Counterpart of the previous pair, stored under miniuscnt, again one key per player.
        PlayerPrefs.SetInt("miniuscnt_1_s1", 玩家1.GetComponent<player_state>().負債倒數);
        PlayerPrefs.SetInt("miniuscnt_2_s1", 玩家2.GetComponent<player_state1>().負債倒數);

        // Two separate HP cost values per player: hp_c_w comes from 上班消耗體力 and hp_c_c from 上課消耗體力.
        PlayerPrefs.SetInt("hp_c_w_1_s1", 玩家1.GetComponent<player_state>().上班消耗體力);
        PlayerPrefs.SetInt("hp_c_w_2_s1", 玩家2.GetComponent<player_state1>().上班消耗體力);
        PlayerPrefs.SetInt("hp_c_c_1_s1", 玩家1.GetComponent<player_state>().上課消耗體力);
        PlayerPrefs.SetInt("hp_c_c_2_s1", 玩家2.GetComponent<player_state1>().上課消耗體力);

        // Two streak counters per player, under w_combo and pw_combo.
        PlayerPrefs.SetInt("w_combo_1_s1", 玩家1.GetComponent<player_state>().連續上班天數);
        PlayerPrefs.SetInt("w_combo_2_s1", 玩家2.GetComponent<player_state1>().連續上班天數);
        PlayerPrefs.SetInt("pw_combo_1_s1", 玩家1.GetComponent<player_state>().請假天數);
        PlayerPrefs.SetInt("pw_combo_2_s1", 玩家2.GetComponent<player_state1>().請假天數);

        // Only player 1 has these two values saved. 玩家2's player_state1 is not read for them, so
        // no slot holds cday_2 or c_cost_2 keys.
        PlayerPrefs.SetInt("cday_1_s1", 玩家1.GetComponent<player_state>().上課天數);
        PlayerPrefs.SetInt("c_cost_1_s1", 玩家1.GetComponent<player_state>().上課費用);

        // Strings go through SetString. now_work_1 is also the key Update checks to show each
        // slot's job label, and an empty string there means no label is shown.
        PlayerPrefs.SetString("now_work_1_s1", 玩家1.GetComponent<player_state>().現職工作);
        PlayerPrefs.SetString("now_work_2_s1", 玩家2.GetComponent<player_state1>().現職工作);

        // 專業年資 is split into its name, as a string, and its value, as an int, under two keys per
        // player, since PlayerPrefs stores only ints, floats and strings.
        PlayerPrefs.SetString("pro_year_1_s1", 玩家1.GetComponent<player_state>().專業年資.name);
        PlayerPrefs.SetString("pro_year_2_s1", 玩家2.GetComponent<player_state1>().專業年資.name);
        PlayerPrefs.SetInt("py_value_1_s1", 玩家1.GetComponent<player_state>().專業年資.value);
        PlayerPrefs.SetInt("py_value_2_s1", 玩家2.GetComponent<player_state1>().專業年資.value);

        // Twelve year values, indices 0 to 11, each under yN_1_s1. year must have at least twelve
        // entries; anything beyond index 11 is not stored.
        PlayerPrefs.SetInt("y0_1_s1", 玩家1.GetComponent<player_state>().year[0].value);
        PlayerPrefs.SetInt("y1_1_s1", 玩家1.GetComponent<player_state>().year[1].value);
        PlayerPrefs.SetInt("y2_1_s1", 玩家1.GetComponent<player_state>().year[2].value);
        PlayerPrefs.SetInt("y3_1_s1", 玩家1.GetComponent<player_state>().year[3].value);
        PlayerPrefs.SetInt("y4_1_s1", 玩家1.GetComponent<player_state>().year[4].value);
        PlayerPrefs.SetInt("y5_1_s1", 玩家1.GetComponent<player_state>().year[5].value);
        PlayerPrefs.SetInt("y6_1_s1", 玩家1.GetComponent<player_state>().year[6].value);
        PlayerPrefs.SetInt("y7_1_s1", 玩家1.GetComponent<player_state>().year[7].value);
        PlayerPrefs.SetInt("y8_1_s1", 玩家1.GetComponent<player_state>().year[8].value);
        PlayerPrefs.SetInt("y9_1_s1", 玩家1.GetComponent<player_state>().year[9].value);
        PlayerPrefs.SetInt("y10_1_s1", 玩家1.GetComponent<player_state>().year[10].value);
        PlayerPrefs.SetInt("y11_1_s1", 玩家1.GetComponent<player_state>().year[11].value);

        // Eight ability values, indices 0 to 7, under aN_1_s1. Player 2 below uses the same
        // counts, so both components need arrays at least that long.
        PlayerPrefs.SetInt("a0_1_s1", 玩家1.GetComponent<player_state>().ability[0].value);
        PlayerPrefs.SetInt("a1_1_s1", 玩家1.GetComponent<player_state>().ability[1].value);
        PlayerPrefs.SetInt("a2_1_s1", 玩家1.GetComponent<player_state>().ability[2].value);
        PlayerPrefs.SetInt("a3_1_s1", 玩家1.GetComponent<player_state>().ability[3].value);
        PlayerPrefs.SetInt("a4_1_s1", 玩家1.GetComponent<player_state>().ability[4].value);
        PlayerPrefs.SetInt("a5_1_s1", 玩家1.GetComponent<player_state>().ability[5].value);
        PlayerPrefs.SetInt("a6_1_s1", 玩家1.GetComponent<player_state>().ability[6].value);
        PlayerPrefs.SetInt("a7_1_s1", 玩家1.GetComponent<player_state>().ability[7].value);

        // Player 2's year values, same twelve indices, under yN_2_s1 and read from player_state1.
        PlayerPrefs.SetInt("y0_2_s1", 玩家2.GetComponent<player_state1>().year[0].value);
        PlayerPrefs.SetInt("y1_2_s1", 玩家2.GetComponent<player_state1>().year[1].value);
        PlayerPrefs.SetInt("y2_2_s1", 玩家2.GetComponent<player_state1>().year[2].value);
        PlayerPrefs.SetInt("y3_2_s1", 玩家2.GetComponent<player_state1>().year[3].value);
        PlayerPrefs.SetInt("y4_2_s1", 玩家2.GetComponent<player_state1>().year[4].value);
        PlayerPrefs.SetInt("y5_2_s1", 玩家2.GetComponent<player_state1>().year[5].value);
        PlayerPrefs.SetInt("y6_2_s1", 玩家2.GetComponent<player_state1>().year[6].value);
        PlayerPrefs.SetInt("y7_2_s1", 玩家2.GetComponent<player_state1>().year[7].value);
        PlayerPrefs.SetInt("y8_2_s1", 玩家2.GetComponent<player_state1>().year[8].value);
        PlayerPrefs.SetInt("y9_2_s1", 玩家2.GetComponent<player_state1>().year[9].value);
        PlayerPrefs.SetInt("y10_2_s1", 玩家2.GetComponent<player_state1>().year[10].value);
        PlayerPrefs.SetInt("y11_2_s1", 玩家2.GetComponent<player_state1>().year[11].value);

        // Player 2's eight ability values, under aN_2_s1.
        PlayerPrefs.SetInt("a0_2_s1", 玩家2.GetComponent<player_state1>().ability[0].value);
        PlayerPrefs.SetInt("a1_2_s1", 玩家2.GetComponent<player_state1>().ability[1].value);
        PlayerPrefs.SetInt("a2_2_s1", 玩家2.GetComponent<player_state1>().ability[2].value);
        PlayerPrefs.SetInt("a3_2_s1", 玩家2.GetComponent<player_state1>().ability[3].value);
        PlayerPrefs.SetInt("a4_2_s1", 玩家2.GetComponent<player_state1>().ability[4].value);
        PlayerPrefs.SetInt("a5_2_s1", 玩家2.GetComponent<player_state1>().ability[5].value);
        PlayerPrefs.SetInt("a6_2_s1", 玩家2.GetComponent<player_state1>().ability[6].value);
        PlayerPrefs.SetInt("a7_2_s1", 玩家2.GetComponent<player_state1>().ability[7].value);

        // The field on the Y side is job_tile_Y, with an underscore, while the key is spelled
        // job_tileY. The X and Y keys therefore do not mirror the field names exactly.
        PlayerPrefs.SetInt("job_tileX_1_s1", 玩家1.GetComponent<player_state>().job_tileX);
        PlayerPrefs.SetInt("job_tileY_1_s1", 玩家1.GetComponent<player_state>().job_tile_Y);

        PlayerPrefs.SetInt("job_tileX_2_s1", 玩家2.GetComponent<player_state1>().job_tileX);
        PlayerPrefs.SetInt("job_tileY_2_s1", 玩家2.GetComponent<player_state1>().job_tile_Y);

    }

    /// <summary>
    /// Same snapshot as save1, but every key ends in _s2 instead of _s1. The fields, owners and
    /// counts match save1 entry for entry, so a value added to one writer also has to go into
    /// save1, save2, save3 and the auto block in Update to keep all four slots complete.
    /// </summary>
    public void save2()
    {
        // Update reads day_s2 and ch_num_s2 into index 2 of its display caches.
        PlayerPrefs.SetInt("day_s2", gameObject.GetComponent<Game_Manager>().天數);
        PlayerPrefs.SetInt("ch_num_s2", gameObject.GetComponent<Game_Manager>().角色選擇);


        // Card counts 0 to 9 for slot 2, taken from the same card_system as the other slots.
        PlayerPrefs.SetInt("card0_s2", 背包系統.gameObject.GetComponent<card_system>().cards[0].持有數);
        PlayerPrefs.SetInt("card1_s2", 背包系統.gameObject.GetComponent<card_system>().cards[1].持有數);
        PlayerPrefs.SetInt("card2_s2", 背包系統.gameObject.GetComponent<card_system>().cards[2].持有數);
        PlayerPrefs.SetInt("card3_s2", 背包系統.gameObject.GetComponent<card_system>().cards[3].持有數);
        PlayerPrefs.SetInt("card4_s2", 背包系統.gameObject.GetComponent<card_system>().cards[4].持有數);
        PlayerPrefs.SetInt("card5_s2", 背包系統.gameObject.GetComponent<card_system>().cards[5].持有數);
        PlayerPrefs.SetInt("card6_s2", 背包系統.gameObject.GetComponent<card_system>().cards[6].持有數);
        PlayerPrefs.SetInt("card7_s2", 背包系統.gameObject.GetComponent<card_system>().cards[7].持有數);
        PlayerPrefs.SetInt("card8_s2", 背包系統.gameObject.GetComponent<card_system>().cards[8].持有數);
        PlayerPrefs.SetInt("card9_s2", 背包系統.gameObject.GetComponent<card_system>().cards[9].持有數);

        // Positions and facings below use owner 3 for the NPC, as in slot 1.
        PlayerPrefs.SetInt("tileX_1_s2", 玩家1.GetComponent<player_scrpit1>().tileX);
        PlayerPrefs.SetInt("tileY_1_s2", 玩家1.GetComponent<player_scrpit1>().tileY);
        PlayerPrefs.SetInt("tileX_2_s2", 玩家2.GetComponent<player_scrpit1>().tileX);
        PlayerPrefs.SetInt("tileY_2_s2", 玩家2.GetComponent<player_scrpit1>().tileY);
        PlayerPrefs.SetInt("tileX_3_s2", NPC.GetComponent<player_scrpit1>().tileX);
        PlayerPrefs.SetInt("tileY_3_s2", NPC.GetComponent<player_scrpit1>().tileY);

        PlayerPrefs.SetInt("dir_1_s2", 玩家1.GetComponent<player_scrpit1>().unit_direction);
        PlayerPrefs.SetInt("dir_2_s2", 玩家2.GetComponent<player_scrpit1>().unit_direction);
        PlayerPrefs.SetInt("dir_3_s2", NPC.GetComponent<player_scrpit1>().unit_direction);

        // Player stats from player_state for 玩家1 and player_state1 for 玩家2, under the _s2 suffix.
        PlayerPrefs.SetInt("hp_1_s2", 玩家1.GetComponent<player_state>().HP);
        PlayerPrefs.SetInt("hp_2_s2", 玩家2.GetComponent<player_state1>().HP);

        PlayerPrefs.SetInt("money_1_s2", 玩家1.GetComponent<player_state>().money);
        PlayerPrefs.SetInt("money_2_s2", 玩家2.GetComponent<player_state1>().money);

        PlayerPrefs.SetInt("salary_1_s2", 玩家1.GetComponent<player_state>().薪資);
        PlayerPrefs.SetInt("salary_2_s2", 玩家2.GetComponent<player_state1>().薪資);

        PlayerPrefs.SetInt("minius_1_s2", 玩家1.GetComponent<player_state>().負債回合數);
        PlayerPrefs.SetInt("minius_2_s2", 玩家2.GetComponent<player_state1>().負債回合數);

        PlayerPrefs.SetInt("miniuscnt_1_s2", 玩家1.GetComponent<player_state>().負債倒數);
        PlayerPrefs.SetInt("miniuscnt_2_s2", 玩家2.GetComponent<player_state1>().負債倒數);

        PlayerPrefs.SetInt("hp_c_w_1_s2", 玩家1.GetComponent<player_state>().上班消耗體力);
        PlayerPrefs.SetInt("hp_c_w_2_s2", 玩家2.GetComponent<player_state1>().上班消耗體力);
        PlayerPrefs.SetInt("hp_c_c_1_s2", 玩家1.GetComponent<player_state>().上課消耗體力);
        PlayerPrefs.SetInt("hp_c_c_2_s2", 玩家2.GetComponent<player_state1>().上課消耗體力);

        PlayerPrefs.SetInt("w_combo_1_s2", 玩家1.GetComponent<player_state>().連續上班天數);
        PlayerPrefs.SetInt("w_combo_2_s2", 玩家2.GetComponent<player_state1>().連續上班天數);
        PlayerPrefs.SetInt("pw_combo_1_s2", 玩家1.GetComponent<player_state>().請假天數);
        PlayerPrefs.SetInt("pw_combo_2_s2", 玩家2.GetComponent<player_state1>().請假天數);

        // As in slot 1, these two values are stored for player 1 only.
        PlayerPrefs.SetInt("cday_1_s2", 玩家1.GetComponent<player_state>().上課天數);
        PlayerPrefs.SetInt("c_cost_1_s2", 玩家1.GetComponent<player_state>().上課費用);

        // now_work_1_s2 drives the job label at index 2 in Update.
        PlayerPrefs.SetString("now_work_1_s2", 玩家1.GetComponent<player_state>().現職工作);
        PlayerPrefs.SetString("now_work_2_s2", 玩家2.GetComponent<player_state1>().現職工作);

        PlayerPrefs.SetString("pro_year_1_s2", 玩家1.GetComponent<player_state>().專業年資.name);
        PlayerPrefs.SetString("pro_year_2_s2", 玩家2.GetComponent<player_state1>().專業年資.name);
        PlayerPrefs.SetInt("py_value_1_s2", 玩家1.GetComponent<player_state>().專業年資.value);
        PlayerPrefs.SetInt("py_value_2_s2", 玩家2.GetComponent<player_state1>().專業年資.value);

        // Year and ability arrays for both players, with the same twelve and eight entries as slot
        // 1.
        PlayerPrefs.SetInt("y0_1_s2", 玩家1.GetComponent<player_state>().year[0].value);
        PlayerPrefs.SetInt("y1_1_s2", 玩家1.GetComponent<player_state>().year[1].value);
        PlayerPrefs.SetInt("y2_1_s2", 玩家1.GetComponent<player_state>().year[2].value);
        PlayerPrefs.SetInt("y3_1_s2", 玩家1.GetComponent<player_state>().year[3].value);
        PlayerPrefs.SetInt("y4_1_s2", 玩家1.GetComponent<player_state>().year[4].value);
        PlayerPrefs.SetInt("y5_1_s2", 玩家1.GetComponent<player_state>().year[5].value);
        PlayerPrefs.SetInt("y6_1_s2", 玩家1.GetComponent<player_state>().year[6].value);
        PlayerPrefs.SetInt("y7_1_s2", 玩家1.GetComponent<player_state>().year[7].value);
        PlayerPrefs.SetInt("y8_1_s2", 玩家1.GetComponent<player_state>().year[8].value);
        PlayerPrefs.SetInt("y9_1_s2", 玩家1.GetComponent<player_state>().year[9].value);
        PlayerPrefs.SetInt("y10_1_s2", 玩家1.GetComponent<player_state>().year[10].value);
        PlayerPrefs.SetInt("y11_1_s2", 玩家1.GetComponent<player_state>().year[11].value);

        PlayerPrefs.SetInt("a0_1_s2", 玩家1.GetComponent<player_state>().ability[0].value);
        PlayerPrefs.SetInt("a1_1_s2", 玩家1.GetComponent<player_state>().ability[1].value);
        PlayerPrefs.SetInt("a2_1_s2", 玩家1.GetComponent<player_state>().ability[2].value);
        PlayerPrefs.SetInt("a3_1_s2", 玩家1.GetComponent<player_state>().ability[3].value);
        PlayerPrefs.SetInt("a4_1_s2", 玩家1.GetComponent<player_state>().ability[4].value);
        PlayerPrefs.SetInt("a5_1_s2", 玩家1.GetComponent<player_state>().ability[5].value);
        PlayerPrefs.SetInt("a6_1_s2", 玩家1.GetComponent<player_state>().ability[6].value);
        PlayerPrefs.SetInt("a7_1_s2", 玩家1.GetComponent<player_state>().ability[7].value);

        PlayerPrefs.SetInt("y0_2_s2", 玩家2.GetComponent<player_state1>().year[0].value);
        PlayerPrefs.SetInt("y1_2_s2", 玩家2.GetComponent<player_state1>().year[1].value);
        PlayerPrefs.SetInt("y2_2_s2", 玩家2.GetComponent<player_state1>().year[2].value);
        PlayerPrefs.SetInt("y3_2_s2", 玩家2.GetComponent<player_state1>().year[3].value);
        PlayerPrefs.SetInt("y4_2_s2", 玩家2.GetComponent<player_state1>().year[4].value);
        PlayerPrefs.SetInt("y5_2_s2", 玩家2.GetComponent<player_state1>().year[5].value);
        PlayerPrefs.SetInt("y6_2_s2", 玩家2.GetComponent<player_state1>().year[6].value);
        PlayerPrefs.SetInt("y7_2_s2", 玩家2.GetComponent<player_state1>().year[7].value);
        PlayerPrefs.SetInt("y8_2_s2", 玩家2.GetComponent<player_state1>().year[8].value);
        PlayerPrefs.SetInt("y9_2_s2", 玩家2.GetComponent<player_state1>().year[9].value);
        PlayerPrefs.SetInt("y10_2_s2", 玩家2.GetComponent<player_state1>().year[10].value);
        PlayerPrefs.SetInt("y11_2_s2", 玩家2.GetComponent<player_state1>().year[11].value);

        PlayerPrefs.SetInt("a0_2_s2", 玩家2.GetComponent<player_state1>().ability[0].value);
        PlayerPrefs.SetInt("a1_2_s2", 玩家2.GetComponent<player_state1>().ability[1].value);
        PlayerPrefs.SetInt("a2_2_s2", 玩家2.GetComponent<player_state1>().ability[2].value);
        PlayerPrefs.SetInt("a3_2_s2", 玩家2.GetComponent<player_state1>().ability[3].value);
        PlayerPrefs.SetInt("a4_2_s2", 玩家2.GetComponent<player_state1>().ability[4].value);
        PlayerPrefs.SetInt("a5_2_s2", 玩家2.GetComponent<player_state1>().ability[5].value);
        PlayerPrefs.SetInt("a6_2_s2", 玩家2.GetComponent<player_state1>().ability[6].value);
        PlayerPrefs.SetInt("a7_2_s2", 玩家2.GetComponent<player_state1>().ability[7].value);

        // Job tile keys again use job_tileY for the field job_tile_Y.
        PlayerPrefs.SetInt("job_tileX_1_s2", 玩家1.GetComponent<player_state>().job_tileX);
        PlayerPrefs.SetInt("job_tileY_1_s2", 玩家1.GetComponent<player_state>().job_tile_Y);

        PlayerPrefs.SetInt("job_tileX_2_s2", 玩家2.GetComponent<player_state1>().job_tileX);
        PlayerPrefs.SetInt("job_tileY_2_s2", 玩家2.GetComponent<player_state1>().job_tile_Y);
    }

    /// <summary>
    /// Third manual slot, suffix _s3, shown at index 3 of the display caches. Its content matches
    /// save1 and save2 entry for entry.
    /// </summary>
    public void save3()
    {
        // day_s3 set to 0 makes slot 3 display as empty, just as with the other slots.
        PlayerPrefs.SetInt("day_s3", gameObject.GetComponent<Game_Manager>().天數);
        PlayerPrefs.SetInt("ch_num_s3", gameObject.GetComponent<Game_Manager>().角色選擇);


        // Card counts 0 to 9 for slot 3.
        PlayerPrefs.SetInt("card0_s3", 背包系統.gameObject.GetComponent<card_system>().cards[0].持有數);
        PlayerPrefs.SetInt("card1_s3", 背包系統.gameObject.GetComponent<card_system>().cards[1].持有數);
        PlayerPrefs.SetInt("card2_s3", 背包系統.gameObject.GetComponent<card_system>().cards[2].持有數);
        PlayerPrefs.SetInt("card3_s3", 背包系統.gameObject.GetComponent<card_system>().cards[3].持有數);
        PlayerPrefs.SetInt("card4_s3", 背包系統.gameObject.GetComponent<card_system>().cards[4].持有數);
        PlayerPrefs.SetInt("card5_s3", 背包系統.gameObject.GetComponent<card_system>().cards[5].持有數);
        PlayerPrefs.SetInt("card6_s3", 背包系統.gameObject.GetComponent<card_system>().cards[6].持有數);
        PlayerPrefs.SetInt("card7_s3", 背包系統.gameObject.GetComponent<card_system>().cards[7].持有數);
        PlayerPrefs.SetInt("card8_s3", 背包系統.gameObject.GetComponent<card_system>().cards[8].持有數);
        PlayerPrefs.SetInt("card9_s3", 背包系統.gameObject.GetComponent<card_system>().cards[9].持有數);

        // Unit positions and facings for slot 3, with owner 3 being the NPC.
        PlayerPrefs.SetInt("tileX_1_s3", 玩家1.GetComponent<player_scrpit1>().tileX);
        PlayerPrefs.SetInt("tileY_1_s3", 玩家1.GetComponent<player_scrpit1>().tileY);
        PlayerPrefs.SetInt("tileX_2_s3", 玩家2.GetComponent<player_scrpit1>().tileX);
        PlayerPrefs.SetInt("tileY_2_s3", 玩家2.GetComponent<player_scrpit1>().tileY);
        PlayerPrefs.SetInt("tileX_3_s3", NPC.GetComponent<player_scrpit1>().tileX);
        PlayerPrefs.SetInt("tileY_3_s3", NPC.GetComponent<player_scrpit1>().tileY);

        PlayerPrefs.SetInt("dir_1_s3", 玩家1.GetComponent<player_scrpit1>().unit_direction);
        PlayerPrefs.SetInt("dir_2_s3", 玩家2.GetComponent<player_scrpit1>().unit_direction);
        PlayerPrefs.SetInt("dir_3_s3", NPC.GetComponent<player_scrpit1>().unit_direction);

        // Per-player stats, again split between player_state and player_state1.
        PlayerPrefs.SetInt("hp_1_s3", 玩家1.GetComponent<player_state>().HP);
        PlayerPrefs.SetInt("hp_2_s3", 玩家2.GetComponent<player_state1>().HP);

        PlayerPrefs.SetInt("money_1_s3", 玩家1.GetComponent<player_state>().money);
        PlayerPrefs.SetInt("money_2_s3", 玩家2.GetComponent<player_state1>().money);

        PlayerPrefs.SetInt("salary_1_s3", 玩家1.GetComponent<player_state>().薪資);
        PlayerPrefs.SetInt("salary_2_s3", 玩家2.GetComponent<player_state1>().薪資);

        PlayerPrefs.SetInt("minius_1_s3", 玩家1.GetComponent<player_state>().負債回合數);
        PlayerPrefs.SetInt("minius_2_s3", 玩家2.GetComponent<player_state1>().負債回合數);

        PlayerPrefs.SetInt("miniuscnt_1_s3", 玩家1.GetComponent<player_state>().負債倒數);
        PlayerPrefs.SetInt("miniuscnt_2_s3", 玩家2.GetComponent<player_state1>().負債倒數);

        PlayerPrefs.SetInt("hp_c_w_1_s3", 玩家1.GetComponent<player_state>().上班消耗體力);
        PlayerPrefs.SetInt("hp_c_w_2_s3", 玩家2.GetComponent<player_state1>().上班消耗體力);
        PlayerPrefs.SetInt("hp_c_c_1_s3", 玩家1.GetComponent<player_state>().上課消耗體力);
        PlayerPrefs.SetInt("hp_c_c_2_s3", 玩家2.GetComponent<player_state1>().上課消耗體力);

        PlayerPrefs.SetInt("w_combo_1_s3", 玩家1.GetComponent<player_state>().連續上班天數);
        PlayerPrefs.SetInt("w_combo_2_s3", 玩家2.GetComponent<player_state1>().連續上班天數);
        PlayerPrefs.SetInt("pw_combo_1_s3", 玩家1.GetComponent<player_state>().請假天數);
        PlayerPrefs.SetInt("pw_combo_2_s3", 玩家2.GetComponent<player_state1>().請假天數);

        PlayerPrefs.SetInt("cday_1_s3", 玩家1.GetComponent<player_state>().上課天數);
        PlayerPrefs.SetInt("c_cost_1_s3", 玩家1.GetComponent<player_state>().上課費用);

        // now_work_1_s3 feeds the job label at index 3.
        PlayerPrefs.SetString("now_work_1_s3", 玩家1.GetComponent<player_state>().現職工作);
        PlayerPrefs.SetString("now_work_2_s3", 玩家2.GetComponent<player_state1>().現職工作);

        PlayerPrefs.SetString("pro_year_1_s3", 玩家1.GetComponent<player_state>().專業年資.name);
        PlayerPrefs.SetString("pro_year_2_s3", 玩家2.GetComponent<player_state1>().專業年資.name);
        PlayerPrefs.SetInt("py_value_1_s3", 玩家1.GetComponent<player_state>().專業年資.value);
        PlayerPrefs.SetInt("py_value_2_s3", 玩家2.GetComponent<player_state1>().專業年資.value);

        // Twelve year values and eight ability values per player follow, as in the other slots.
        PlayerPrefs.SetInt("y0_1_s3", 玩家1.GetComponent<player_state>().year[0].value);
        PlayerPrefs.SetInt("y1_1_s3", 玩家1.GetComponent<player_state>().year[1].value);
        PlayerPrefs.SetInt("y2_1_s3", 玩家1.GetComponent<player_state>().year[2].value);
        PlayerPrefs.SetInt("y3_1_s3", 玩家1.GetComponent<player_state>().year[3].value);
        PlayerPrefs.SetInt("y4_1_s3", 玩家1.GetComponent<player_state>().year[4].value);
        PlayerPrefs.SetInt("y5_1_s3", 玩家1.GetComponent<player_state>().year[5].value);
        PlayerPrefs.SetInt("y6_1_s3", 玩家1.GetComponent<player_state>().year[6].value);
        PlayerPrefs.SetInt("y7_1_s3", 玩家1.GetComponent<player_state>().year[7].value);
        PlayerPrefs.SetInt("y8_1_s3", 玩家1.GetComponent<player_state>().year[8].value);
        PlayerPrefs.SetInt("y9_1_s3", 玩家1.GetComponent<player_state>().year[9].value);
        PlayerPrefs.SetInt("y10_1_s3", 玩家1.GetComponent<player_state>().year[10].value);
        PlayerPrefs.SetInt("y11_1_s3", 玩家1.GetComponent<player_state>().year[11].value);

        PlayerPrefs.SetInt("a0_1_s3", 玩家1.GetComponent<player_state>().ability[0].value);
        PlayerPrefs.SetInt("a1_1_s3", 玩家1.GetComponent<player_state>().ability[1].value);
        PlayerPrefs.SetInt("a2_1_s3", 玩家1.GetComponent<player_state>().ability[2].value);
        PlayerPrefs.SetInt("a3_1_s3", 玩家1.GetComponent<player_state>().ability[3].value);
        PlayerPrefs.SetInt("a4_1_s3", 玩家1.GetComponent<player_state>().ability[4].value);
        PlayerPrefs.SetInt("a5_1_s3", 玩家1.GetComponent<player_state>().ability[5].value);
        PlayerPrefs.SetInt("a6_1_s3", 玩家1.GetComponent<player_state>().ability[6].value);
        PlayerPrefs.SetInt("a7_1_s3", 玩家1.GetComponent<player_state>().ability[7].value);

        PlayerPrefs.SetInt("y0_2_s3", 玩家2.GetComponent<player_state1>().year[0].value);
        PlayerPrefs.SetInt("y1_2_s3", 玩家2.GetComponent<player_state1>().year[1].value);
        PlayerPrefs.SetInt("y2_2_s3", 玩家2.GetComponent<player_state1>().year[2].value);
        PlayerPrefs.SetInt("y3_2_s3", 玩家2.GetComponent<player_state1>().year[3].value);
        PlayerPrefs.SetInt("y4_2_s3", 玩家2.GetComponent<player_state1>().year[4].value);
        PlayerPrefs.SetInt("y5_2_s3", 玩家2.GetComponent<player_state1>().year[5].value);
        PlayerPrefs.SetInt("y6_2_s3", 玩家2.GetComponent<player_state1>().year[6].value);
        PlayerPrefs.SetInt("y7_2_s3", 玩家2.GetComponent<player_state1>().year[7].value);
        PlayerPrefs.SetInt("y8_2_s3", 玩家2.GetComponent<player_state1>().year[8].value);
        PlayerPrefs.SetInt("y9_2_s3", 玩家2.GetComponent<player_state1>().year[9].value);
        PlayerPrefs.SetInt("y10_2_s3", 玩家2.GetComponent<player_state1>().year[10].value);
        PlayerPrefs.SetInt("y11_2_s3", 玩家2.GetComponent<player_state1>().year[11].value);

        PlayerPrefs.SetInt("a0_2_s3", 玩家2.GetComponent<player_state1>().ability[0].value);
        PlayerPrefs.SetInt("a1_2_s3", 玩家2.GetComponent<player_state1>().ability[1].value);
        PlayerPrefs.SetInt("a2_2_s3", 玩家2.GetComponent<player_state1>().ability[2].value);
        PlayerPrefs.SetInt("a3_2_s3", 玩家2.GetComponent<player_state1>().ability[3].value);
        PlayerPrefs.SetInt("a4_2_s3", 玩家2.GetComponent<player_state1>().ability[4].value);
        PlayerPrefs.SetInt("a5_2_s3", 玩家2.GetComponent<player_state1>().ability[5].value);
        PlayerPrefs.SetInt("a6_2_s3", 玩家2.GetComponent<player_state1>().ability[6].value);
        PlayerPrefs.SetInt("a7_2_s3", 玩家2.GetComponent<player_state1>().ability[7].value);

        // Job tile coordinates close the slot, the last writes before the method returns.
        PlayerPrefs.SetInt("job_tileX_1_s3", 玩家1.GetComponent<player_state>().job_tileX);
        PlayerPrefs.SetInt("job_tileY_1_s3", 玩家1.GetComponent<player_state>().job_tile_Y);

        PlayerPrefs.SetInt("job_tileX_2_s3", 玩家2.GetComponent<player_state1>().job_tileX);
        PlayerPrefs.SetInt("job_tileY_2_s3", 玩家2.GetComponent<player_state1>().job_tile_Y);
    }
    /// <summary>
    /// Only makes the panel visible. Slot contents need no refresh here, because Update rewrites
    /// them every frame whether the panel is shown or not.
    /// </summary>
    public void open_save()
    {
        存檔頁面.gameObject.SetActive(true);
    }
    /// <summary>
    /// Hides the panel and touches no save data.
    /// </summary>
    public void _return()
    {
        存檔頁面.gameObject.SetActive(false);
    }
   

    // Update is called once per frame
    void Update()
    {
        // This block writes the same keys as the manual savers but with the _auto suffix. It runs
        // before the display reads below, so the frame that saves already shows the new auto data
        // at index 0.
        if (auto_save)
        {
            // Day and character choice for the auto slot. A day of 0 here leaves index 0 displayed
            // as empty.
            PlayerPrefs.SetInt("day_auto", gameObject.GetComponent<Game_Manager>().天數);
            PlayerPrefs.SetInt("ch_num_auto", gameObject.GetComponent<Game_Manager>().角色選擇);


            // Card counts for the auto slot, read through the same card_system reference as the
            // manual savers.
            PlayerPrefs.SetInt("card0_auto", 背包系統.gameObject.GetComponent<card_system>().cards[0].持有數);
            PlayerPrefs.SetInt("card1_auto", 背包系統.gameObject.GetComponent<card_system>().cards[1].持有數);
            PlayerPrefs.SetInt("card2_auto", 背包系統.gameObject.GetComponent<card_system>().cards[2].持有數);
            PlayerPrefs.SetInt("card3_auto", 背包系統.gameObject.GetComponent<card_system>().cards[3].持有數);
            PlayerPrefs.SetInt("card4_auto", 背包系統.gameObject.GetComponent<card_system>().cards[4].持有數);
            PlayerPrefs.SetInt("card5_auto", 背包系統.gameObject.GetComponent<card_system>().cards[5].持有數);
            PlayerPrefs.SetInt("card6_auto", 背包系統.gameObject.GetComponent<card_system>().cards[6].持有數);
            PlayerPrefs.SetInt("card7_auto", 背包系統.gameObject.GetComponent<card_system>().cards[7].持有數);
            PlayerPrefs.SetInt("card8_auto", 背包系統.gameObject.GetComponent<card_system>().cards[8].持有數);
            PlayerPrefs.SetInt("card9_auto", 背包系統.gameObject.GetComponent<card_system>().cards[9].持有數);

            // Unit positions and facings, with owner 3 for the NPC, under _auto.
            PlayerPrefs.SetInt("tileX_1_auto", 玩家1.GetComponent<player_scrpit1>().tileX);
            PlayerPrefs.SetInt("tileY_1_auto", 玩家1.GetComponent<player_scrpit1>().tileY);
            PlayerPrefs.SetInt("tileX_2_auto", 玩家2.GetComponent<player_scrpit1>().tileX);
            PlayerPrefs.SetInt("tileY_2_auto", 玩家2.GetComponent<player_scrpit1>().tileY);
            PlayerPrefs.SetInt("tileX_3_auto", NPC.GetComponent<player_scrpit1>().tileX);
            PlayerPrefs.SetInt("tileY_3_auto", NPC.GetComponent<player_scrpit1>().tileY);

            PlayerPrefs.SetInt("dir_1_auto", 玩家1.GetComponent<player_scrpit1>().unit_direction);
            PlayerPrefs.SetInt("dir_2_auto", 玩家2.GetComponent<player_scrpit1>().unit_direction);
            PlayerPrefs.SetInt("dir_3_auto", NPC.GetComponent<player_scrpit1>().unit_direction);

            // Player stats follow the same split between player_state and player_state1.
            PlayerPrefs.SetInt("hp_1_auto", 玩家1.GetComponent<player_state>().HP);
            PlayerPrefs.SetInt("hp_2_auto", 玩家2.GetComponent<player_state1>().HP);

            PlayerPrefs.SetInt("money_1_auto", 玩家1.GetComponent<player_state>().money);
            PlayerPrefs.SetInt("money_2_auto", 玩家2.GetComponent<player_state1>().money);

            PlayerPrefs.SetInt("salary_1_auto", 玩家1.GetComponent<player_state>().薪資);
            PlayerPrefs.SetInt("salary_2_auto", 玩家2.GetComponent<player_state1>().薪資);

            PlayerPrefs.SetInt("minius_1_auto", 玩家1.GetComponent<player_state>().負債回合數);
            PlayerPrefs.SetInt("minius_2_auto", 玩家2.GetComponent<player_state1>().負債回合數);

            PlayerPrefs.SetInt("miniuscnt_1_auto", 玩家1.GetComponent<player_state>().負債倒數);
            PlayerPrefs.SetInt("miniuscnt_2_auto", 玩家2.GetComponent<player_state1>().負債倒數);

            PlayerPrefs.SetInt("hp_c_w_1_auto", 玩家1.GetComponent<player_state>().上班消耗體力);
            PlayerPrefs.SetInt("hp_c_w_2_auto", 玩家2.GetComponent<player_state1>().上班消耗體力);
            PlayerPrefs.SetInt("hp_c_c_1_auto", 玩家1.GetComponent<player_state>().上課消耗體力);
            PlayerPrefs.SetInt("hp_c_c_2_auto", 玩家2.GetComponent<player_state1>().上課消耗體力);

            PlayerPrefs.SetInt("w_combo_1_auto", 玩家1.GetComponent<player_state>().連續上班天數);
            PlayerPrefs.SetInt("w_combo_2_auto", 玩家2.GetComponent<player_state1>().連續上班天數);
            PlayerPrefs.SetInt("pw_combo_1_auto", 玩家1.GetComponent<player_state>().請假天數);
            PlayerPrefs.SetInt("pw_combo_2_auto", 玩家2.GetComponent<player_state1>().請假天數);

            PlayerPrefs.SetInt("cday_1_auto", 玩家1.GetComponent<player_state>().上課天數);
            PlayerPrefs.SetInt("c_cost_1_auto", 玩家1.GetComponent<player_state>().上課費用);

            // now_work_1_auto, written here, is read a few statements later by the job-label check
            // for index 0.
            PlayerPrefs.SetString("now_work_1_auto", 玩家1.GetComponent<player_state>().現職工作);
            PlayerPrefs.SetString("now_work_2_auto", 玩家2.GetComponent<player_state1>().現職工作);

            PlayerPrefs.SetString("pro_year_1_auto", 玩家1.GetComponent<player_state>().專業年資.name);
            PlayerPrefs.SetString("pro_year_2_auto", 玩家2.GetComponent<player_state1>().專業年資.name);
            PlayerPrefs.SetInt("py_value_1_auto", 玩家1.GetComponent<player_state>().專業年資.value);
            PlayerPrefs.SetInt("py_value_2_auto", 玩家2.GetComponent<player_state1>().專業年資.value);

            // Year and ability arrays for both players, with the same twelve and eight entries as
            // the manual slots.
            PlayerPrefs.SetInt("y0_1_auto", 玩家1.GetComponent<player_state>().year[0].value);
            PlayerPrefs.SetInt("y1_1_auto", 玩家1.GetComponent<player_state>().year[1].value);
            PlayerPrefs.SetInt("y2_1_auto", 玩家1.GetComponent<player_state>().year[2].value);
            PlayerPrefs.SetInt("y3_1_auto", 玩家1.GetComponent<player_state>().year[3].value);
            PlayerPrefs.SetInt("y4_1_auto", 玩家1.GetComponent<player_state>().year[4].value);
            PlayerPrefs.SetInt("y5_1_auto", 玩家1.GetComponent<player_state>().year[5].value);
            PlayerPrefs.SetInt("y6_1_auto", 玩家1.GetComponent<player_state>().year[6].value);
            PlayerPrefs.SetInt("y7_1_auto", 玩家1.GetComponent<player_state>().year[7].value);
            PlayerPrefs.SetInt("y8_1_auto", 玩家1.GetComponent<player_state>().year[8].value);
            PlayerPrefs.SetInt("y9_1_auto", 玩家1.GetComponent<player_state>().year[9].value);
            PlayerPrefs.SetInt("y10_1_auto", 玩家1.GetComponent<player_state>().year[10].value);
            PlayerPrefs.SetInt("y11_1_auto", 玩家1.GetComponent<player_state>().year[11].value);

            PlayerPrefs.SetInt("a0_1_auto", 玩家1.GetComponent<player_state>().ability[0].value);
            PlayerPrefs.SetInt("a1_1_auto", 玩家1.GetComponent<player_state>().ability[1].value);
            PlayerPrefs.SetInt("a2_1_auto", 玩家1.GetComponent<player_state>().ability[2].value);
            PlayerPrefs.SetInt("a3_1_auto", 玩家1.GetComponent<player_state>().ability[3].value);
            PlayerPrefs.SetInt("a4_1_auto", 玩家1.GetComponent<player_state>().ability[4].value);
            PlayerPrefs.SetInt("a5_1_auto", 玩家1.GetComponent<player_state>().ability[5].value);
            PlayerPrefs.SetInt("a6_1_auto", 玩家1.GetComponent<player_state>().ability[6].value);
            PlayerPrefs.SetInt("a7_1_auto", 玩家1.GetComponent<player_state>().ability[7].value);

            PlayerPrefs.SetInt("y0_2_auto", 玩家2.GetComponent<player_state1>().year[0].value);
            PlayerPrefs.SetInt("y1_2_auto", 玩家2.GetComponent<player_state1>().year[1].value);
            PlayerPrefs.SetInt("y2_2_auto", 玩家2.GetComponent<player_state1>().year[2].value);
            PlayerPrefs.SetInt("y3_2_auto", 玩家2.GetComponent<player_state1>().year[3].value);
            PlayerPrefs.SetInt("y4_2_auto", 玩家2.GetComponent<player_state1>().year[4].value);
            PlayerPrefs.SetInt("y5_2_auto", 玩家2.GetComponent<player_state1>().year[5].value);
            PlayerPrefs.SetInt("y6_2_auto", 玩家2.GetComponent<player_state1>().year[6].value);
            PlayerPrefs.SetInt("y7_2_auto", 玩家2.GetComponent<player_state1>().year[7].value);
            PlayerPrefs.SetInt("y8_2_auto", 玩家2.GetComponent<player_state1>().year[8].value);
            PlayerPrefs.SetInt("y9_2_auto", 玩家2.GetComponent<player_state1>().year[9].value);
            PlayerPrefs.SetInt("y10_2_auto", 玩家2.GetComponent<player_state1>().year[10].value);
            PlayerPrefs.SetInt("y11_2_auto", 玩家2.GetComponent<player_state1>().year[11].value);

            PlayerPrefs.SetInt("a0_2_auto", 玩家2.GetComponent<player_state1>().ability[0].value);
            PlayerPrefs.SetInt("a1_2_auto", 玩家2.GetComponent<player_state1>().ability[1].value);
            PlayerPrefs.SetInt("a2_2_auto", 玩家2.GetComponent<player_state1>().ability[2].value);
            PlayerPrefs.SetInt("a3_2_auto", 玩家2.GetComponent<player_state1>().ability[3].value);
            PlayerPrefs.SetInt("a4_2_auto", 玩家2.GetComponent<player_state1>().ability[4].value);
            PlayerPrefs.SetInt("a5_2_auto", 玩家2.GetComponent<player_state1>().ability[5].value);
            PlayerPrefs.SetInt("a6_2_auto", 玩家2.GetComponent<player_state1>().ability[6].value);
            PlayerPrefs.SetInt("a7_2_auto", 玩家2.GetComponent<player_state1>().ability[7].value);

            PlayerPrefs.SetInt("job_tileX_1_auto", 玩家1.GetComponent<player_state>().job_tileX);
            PlayerPrefs.SetInt("job_tileY_1_auto", 玩家1.GetComponent<player_state>().job_tile_Y);

            PlayerPrefs.SetInt("job_tileX_2_auto", 玩家2.GetComponent<player_state1>().job_tileX);
            PlayerPrefs.SetInt("job_tileY_2_auto", 玩家2.GetComponent<player_state1>().job_tile_Y);
            // Clearing the flag after the last write makes the auto save fire once per request;
            // without this line every frame would rewrite all these keys. If any write above
            // throws, this line is not reached, and the next frame tries the whole block again.
            auto_save = false;
        }

        // GetString returns an empty string for a key that was never written, so a slot never
        // saved leaves its icon as the scene set it. This method switches icons on but never off.
        if(PlayerPrefs.GetString("now_work_1_auto") != string.Empty)
        {
            工作icon[0].gameObject.SetActive(true);
            工作文字[0].text = PlayerPrefs.GetString("now_work_1_auto");

        }
        // Index 1 mirrors slot 1's now_work_1_s1 key.
        if(PlayerPrefs.GetString("now_work_1_s1") != string.Empty)
        {
            工作icon[1].gameObject.SetActive(true);
            工作文字[1].text = PlayerPrefs.GetString("now_work_1_s1");
            
        }
        // Index 2 mirrors slot 2.
        if(PlayerPrefs.GetString("now_work_1_s2") != string.Empty)
        {
            工作icon[2].gameObject.SetActive(true);
            工作文字[2].text = PlayerPrefs.GetString("now_work_1_s2");
        }
        // Index 3 mirrors slot 3.
        if (PlayerPrefs.GetString("now_work_1_s3") != string.Empty)
        {
            工作icon[3].gameObject.SetActive(true);
            工作文字[3].text = PlayerPrefs.GetString("now_work_1_s3");
        }

        // Only player 1's money is shown per slot. GetInt returns 0 for a missing key, so an
        // unsaved slot caches 0 here.
        Money[0]= PlayerPrefs.GetInt ("money_1_auto");
        Money[1]= PlayerPrefs.GetInt("money_1_s1");
        Money[2]= PlayerPrefs.GetInt("money_1_s2");
        Money[3] = PlayerPrefs.GetInt("money_1_s3");

        // These day values drive the filled-slot test in the loop below.
        Day[0] = PlayerPrefs.GetInt("day_auto");
        Day[1] = PlayerPrefs.GetInt("day_s1");
        Day[2] = PlayerPrefs.GetInt("day_s2");
        Day[3] = PlayerPrefs.GetInt("day_s3");

        // Character numbers pick the avatar sprite. The 0 returned for a missing key matches
        // neither 1 nor 2.
        char_number[0]= PlayerPrefs.GetInt("ch_num_auto");
        char_number[1] = PlayerPrefs.GetInt("ch_num_s1");
        char_number[2] = PlayerPrefs.GetInt("ch_num_s2");
        char_number[3] = PlayerPrefs.GetInt("ch_num_s3");

        // Four passes cover the auto slot plus three manual slots. Slots with a day of 0 are
        // skipped, so their avatar and texts keep whatever they showed before.
        for (int i = 0; i < 4; i++)
        {
            // Day 0 is treated as "slot empty": a saved game is on day 1 or later, whatever its
            // money.
            if (Day[i] != 0)
            {
                // A value other than 1 or 2 leaves the sprite unchanged, but the avatar is still
                // activated below, so that slot shows whatever sprite the Image already had.
                if (char_number[i] == 1)
                {
                    avator[i].sprite = k;
                }
                if (char_number[i] == 2)
                {
                    avator[i].sprite = l;
                }

                // Activation happens for every filled slot, whatever its character number.
                avator[i].gameObject.SetActive(true);
                // N0 adds group separators and drops decimals, using the current culture: 1234567
                // becomes 1,234,567 under an English culture.
                money[i].text = Money[i].ToString("N0");
                // Plain concatenation with no space: day 37 gives Day37/120. The 120 is fixed
                // text, not read from Game_Manager.
                day[i].text = "Day"+Day[i]+"/120";
            }

            
        }
    }
}
