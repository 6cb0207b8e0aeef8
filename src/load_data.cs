/*
 * Drives a save-slot load panel: four slot buttons each pick a stored game, and the confirm button
 * switches to the Main scene while this object survives the switch. Picking slot s1, s2 or s3
 * copies that slot's PlayerPrefs entries into this component's public arrays and fields. All three
 * read the same key names, which differ only by their "_s1", "_s2" or "_s3" suffix; the auto slot
 * only records the choice. Every frame, Update rereads the summary keys of all four slots to fill
 * the money, day, avatar and work labels, and enables confirm only after a slot is chosen. It also
 * copies the slec value of the player_select component on the object named Canvas into char_num,
 * one frame late, through temp.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds both the panel's UI references and the values loaded from a save. None of these public
/// arrays is created in this class, so each must already have enough entries before a click or
/// Update writes into it.
/// </summary>
public class load_data : MonoBehaviour
{
    /// <summary>
    /// Panel that _return hides; nothing in this class shows it again.
    /// </summary>
    public Image 存檔頁面;
    /// <summary>
    /// Update puts k on a slot whose stored ch_num is 1 and l on one whose value is 2.
    /// </summary>
    public Sprite k,l;
    /// <summary>
    /// Index 0 is the auto slot and 1 to 3 are s1 to s3. Start wires exactly these four indices, so
    /// the array needs at least four entries.
    /// </summary>
    public Button[] 存檔;
    /// <summary>
    /// One highlight bar and one avatar image per slot, in the same order as 存檔.
    /// </summary>
    public Image[] slect_bar,avator;
    /// <summary>
    /// Per-slot labels written by Update, indexed like 存檔.
    /// </summary>
    public Text[] money;
    public Text[] day;
    /// <summary>
    /// Per-slot work icon and text, shown once that slot's now_work_1 key holds a non-empty string.
    /// </summary>
    public Image[] 工作icon;
    public Text[] 工作文字;
    public Button 確定, 返回;

    /// <summary>
    /// Loaded state, filled by s1_click, s2_click or s3_click. Array index i reads the key numbered
    /// i+1, so tileX, tile_Y and unit_dir need three entries.
    /// </summary>
    public int[] tileX;
    public int[] tile_Y;
    public int[] unit_dir;
    /// <summary>
    /// Each of these per-character arrays needs two entries: index 0 for character 1 and index 1
    /// for character 2.
    /// </summary>
    public int[] hp, moneyy, salary, minius, minius_cnt;
    public int[] hp_cost_work;
    public int[] hp_cost_class;
    public int[] work_combo,passwork_combo,classday,class_cost;
    /// <summary>
    /// year_1 and year_2 need twelve entries each.
    /// </summary>
    public int[] year_1, year_2;
    public string pro_year_1, pro_year_2;
    public int pro_y_value_1, pro_y_value_2;
    /// <summary>
    /// ability_1 and ability_2 need eight entries each.
    /// </summary>
    public int[] ability_1, ability_2;
    public string now_work1, now_work2;
    /// <summary>
    /// Summary per slot (auto, s1, s2, s3), reread every frame by Update; each array needs four
    /// entries.
    /// </summary>
    public int[] Money;
    public int[] Day;
    public int[] char_number;
    public int[] card_record;
    public int carry_day;
    public int carry_char_num;
    /// <summary>
    /// After any slot click exactly one of these is true, and Update enables 確定 while any of them
    /// is set.
    /// </summary>
    public bool load_auto,load_s1, load_s2, load_s3;
    /// <summary>
    /// Update assigns temp to char_num every frame, so a value read into char_num by a slot click
    /// lasts only until the next frame; temp holds the previous frame's player_select value.
    /// </summary>
    public int char_num, temp;
    // Use this for initialization
    void Start ()
    {
        // Keeps this object and the values loaded into it alive when _load replaces the current
        // scene with Main.
        DontDestroyOnLoad(gameObject);
        // Buttons map to handlers in slot order; the listeners are added once, here.
        存檔[0].onClick.AddListener(auto_click);
        存檔[1].onClick.AddListener(s1_click);
        存檔[2].onClick.AddListener(s2_click);
        存檔[3].onClick.AddListener(s3_click);
        確定.onClick.AddListener(_load);
        返回.onClick.AddListener(_return);
    }
    public void _load()
    {
        // Single mode unloads every open scene first; only objects marked DontDestroyOnLoad, like
        // this one, carry over into Main.
        SceneManager.LoadScene("Main", LoadSceneMode.Single);
    }
    public void _return()
    {
        // Only hides the panel; the chosen slot and the loaded values stay as they are.
        存檔頁面.gameObject.SetActive(false);
    }
    /// <summary>
    /// Records the auto slot as chosen and highlights bar 0 without reading any of its PlayerPrefs
    /// keys, so the loaded fields keep their previous values.
    /// </summary>
    public void auto_click()
    {
        // Clear all four bars first so only the chosen one stays lit; s1_click, s2_click and
        // s3_click use the same loop.
        for (int x = 0; x < 4; x++)
        {
            slect_bar[x].gameObject.SetActive(false);
        }
        slect_bar[0].gameObject.SetActive(true);
        load_auto = true;
        load_s1 = false;
        load_s2 = false;
        load_s3 = false;
    }
    /// <summary>
    /// Reads slot s1 from PlayerPrefs into the fields. A missing key yields 0 from GetInt and an
    /// empty string from GetString, so a never-saved slot loads as zeros and empty strings.
    /// </summary>
    public void s1_click()
    {

        for (int x = 0; x < 4; x++)
        {
            slect_bar[x].gameObject.SetActive(false);
        }
        slect_bar[1].gameObject.SetActive(true);
        load_auto = false;
        load_s1 = true;
        load_s2 = false;
        load_s3 = false;
        // Update overwrites char_num with temp every frame, so this read lasts at most until the
        // next frame.
        carry_day = PlayerPrefs.GetInt("day_s1");
        char_num = PlayerPrefs.GetInt("ch_num_s1");
        // Keys count characters from 1 while arrays count from 0: tileX[1] comes from
        // "tileX_2_s1". Positions and directions have three entries, and the per-character stats
        // below have only two.
        tileX[0] = PlayerPrefs.GetInt("tileX_1_s1");
        tile_Y[0] = PlayerPrefs.GetInt("tileY_1_s1");
        tileX[1] = PlayerPrefs.GetInt("tileX_2_s1");
        tile_Y[1] = PlayerPrefs.GetInt("tileY_2_s1");
        tileX[2] = PlayerPrefs.GetInt("tileX_3_s1");
        tile_Y[2] = PlayerPrefs.GetInt("tileY_3_s1");
        unit_dir[0] = PlayerPrefs.GetInt("dir_1_s1");
        unit_dir[1] = PlayerPrefs.GetInt("dir_2_s1");
        unit_dir[2] = PlayerPrefs.GetInt("dir_3_s1");
        hp[0] = PlayerPrefs.GetInt("hp_1_s1");
        hp[1] = PlayerPrefs.GetInt("hp_2_s1");
        moneyy[0] = PlayerPrefs.GetInt("money_1_s1");
        moneyy[1] = PlayerPrefs.GetInt("money_2_s1");
        salary[0] = PlayerPrefs.GetInt("salary_1_s1");
        salary[1] = PlayerPrefs.GetInt("salary_2_s1");
        minius[0] = PlayerPrefs.GetInt("minius_1_s1");
        minius[1] = PlayerPrefs.GetInt("minius_2_s1");
        minius_cnt[0] = PlayerPrefs.GetInt("miniuscnt_1_s1");
        minius_cnt[1] = PlayerPrefs.GetInt("miniuscnt_2_s1");
        hp_cost_work[0] = PlayerPrefs.GetInt("hp_c_w_1_s1");
        hp_cost_work[1] = PlayerPrefs.GetInt("hp_c_w_2_s1");
        hp_cost_class[0] = PlayerPrefs.GetInt("hp_c_c_1_s1");
        hp_cost_class[1] = PlayerPrefs.GetInt("hp_c_c_2_s1");
        work_combo[0] = PlayerPrefs.GetInt("w_combo_1_s1");
        work_combo[1] = PlayerPrefs.GetInt("w_combo_2_s1");
        passwork_combo[0] = PlayerPrefs.GetInt("pw_combo_1_s1");
        passwork_combo[1] = PlayerPrefs.GetInt("pw_combo_2_s1");
        classday[0] = PlayerPrefs.GetInt("cday_1_s1");
        classday[1] = PlayerPrefs.GetInt("cday_2_s1");
        class_cost[0] = PlayerPrefs.GetInt("c_cost_1_s1");
        class_cost[1] = PlayerPrefs.GetInt("c_cost_2_s1");
        // String fields: absent keys come back as empty strings.
        now_work1 = PlayerPrefs.GetString("now_work_1_s1");
        now_work2 = PlayerPrefs.GetString("now_work_2_s1");
        pro_year_1 = PlayerPrefs.GetString("pro_year_1_s1");
        pro_year_2 = PlayerPrefs.GetString("pro_year_2_s1");
        pro_y_value_1 = PlayerPrefs.GetInt("py_value_1_s1");
        pro_y_value_2 = PlayerPrefs.GetInt("py_value_2_s1");
        // Here the key's first digits match the array index directly (y0..y11, a0..a7), and the
        // digit after the underscore is the character number, 1 in this block.
        year_1[0] = PlayerPrefs.GetInt("y0_1_s1");
        year_1[1] = PlayerPrefs.GetInt("y1_1_s1");
        year_1[2] = PlayerPrefs.GetInt("y2_1_s1");
        year_1[3] = PlayerPrefs.GetInt("y3_1_s1");
        year_1[4] = PlayerPrefs.GetInt("y4_1_s1");
        year_1[5] = PlayerPrefs.GetInt("y5_1_s1");
        year_1[6] = PlayerPrefs.GetInt("y6_1_s1");
        year_1[7] = PlayerPrefs.GetInt("y7_1_s1");
        year_1[8] = PlayerPrefs.GetInt("y8_1_s1");
        year_1[9] = PlayerPrefs.GetInt("y9_1_s1");
        year_1[10] = PlayerPrefs.GetInt("y10_1_s1");
        year_1[11] = PlayerPrefs.GetInt("y11_1_s1");
        ability_1[0] = PlayerPrefs.GetInt("a0_1_s1");
        ability_1[1] = PlayerPrefs.GetInt("a1_1_s1");
        ability_1[2] = PlayerPrefs.GetInt("a2_1_s1");
        ability_1[3] = PlayerPrefs.GetInt("a3_1_s1");
        ability_1[4] = PlayerPrefs.GetInt("a4_1_s1");
        ability_1[5] = PlayerPrefs.GetInt("a5_1_s1");
        ability_1[6] = PlayerPrefs.GetInt("a6_1_s1");
        ability_1[7] = PlayerPrefs.GetInt("a7_1_s1");

        // Same layout for character 2, with the character number 2 in each key.
        year_2[0] = PlayerPrefs.GetInt("y0_2_s1");
        year_2[1] = PlayerPrefs.GetInt("y1_2_s1");
        year_2[2] = PlayerPrefs.GetInt("y2_2_s1");
        year_2[3] = PlayerPrefs.GetInt("y3_2_s1");
        year_2[4] = PlayerPrefs.GetInt("y4_2_s1");
        year_2[5] = PlayerPrefs.GetInt("y5_2_s1");
        year_2[6] = PlayerPrefs.GetInt("y6_2_s1");
        year_2[7] = PlayerPrefs.GetInt("y7_2_s1");
        year_2[8] = PlayerPrefs.GetInt("y8_2_s1");
        year_2[9] = PlayerPrefs.GetInt("y9_2_s1");
        year_2[10] = PlayerPrefs.GetInt("y10_2_s1");
        year_2[11] = PlayerPrefs.GetInt("y11_2_s1");
        ability_2[0] = PlayerPrefs.GetInt("a0_2_s1");
        ability_2[1] = PlayerPrefs.GetInt("a1_2_s1");
        ability_2[2] = PlayerPrefs.GetInt("a2_2_s1");
        ability_2[3] = PlayerPrefs.GetInt("a3_2_s1");
        ability_2[4] = PlayerPrefs.GetInt("a4_2_s1");
        ability_2[5] = PlayerPrefs.GetInt("a5_2_s1");
        ability_2[6] = PlayerPrefs.GetInt("a6_2_s1");
        ability_2[7] = PlayerPrefs.GetInt("a7_2_s1");



    }
    /// <summary>
    /// Same read sequence as s1_click, using the "_s2" key suffix and highlight bar 2.
    /// </summary>
    public void s2_click()
    {
        for (int x = 0; x < 4; x++)
        {
            slect_bar[x].gameObject.SetActive(false);
        }
        slect_bar[2].gameObject.SetActive(true);
        load_auto = false;
        load_s1 = false;
        load_s2 = true;
        load_s3 = false;
        // day_s2 and ch_num_s2 are also read every frame by Update into Day[2] and char_number[2].
        carry_day = PlayerPrefs.GetInt("day_s2");
        char_num = PlayerPrefs.GetInt("ch_num_s2");
        tileX[0] = PlayerPrefs.GetInt("tileX_1_s2");
        tile_Y[0] = PlayerPrefs.GetInt("tileY_1_s2");
        tileX[1] = PlayerPrefs.GetInt("tileX_2_s2");
        tile_Y[1] = PlayerPrefs.GetInt("tileY_2_s2");
        tileX[2] = PlayerPrefs.GetInt("tileX_3_s2");
        tile_Y[2] = PlayerPrefs.GetInt("tileY_3_s2");
        unit_dir[0] = PlayerPrefs.GetInt("dir_1_s2");
        unit_dir[1] = PlayerPrefs.GetInt("dir_2_s2");
        unit_dir[2] = PlayerPrefs.GetInt("dir_3_s2");
        hp[0] = PlayerPrefs.GetInt("hp_1_s2");
        hp[1] = PlayerPrefs.GetInt("hp_2_s2");
        moneyy[0] = PlayerPrefs.GetInt("money_1_s2");
        moneyy[1] = PlayerPrefs.GetInt("money_2_s2");
        salary[0] = PlayerPrefs.GetInt("salary_1_s2");
        salary[1] = PlayerPrefs.GetInt("salary_2_s2");
        minius[0] = PlayerPrefs.GetInt("minius_1_s2");
        minius[1] = PlayerPrefs.GetInt("minius_2_s2");
        minius_cnt[0] = PlayerPrefs.GetInt("miniuscnt_1_s2");
        minius_cnt[1] = PlayerPrefs.GetInt("miniuscnt_2_s2");
        hp_cost_work[0] = PlayerPrefs.GetInt("hp_c_w_1_s2");
        hp_cost_work[1] = PlayerPrefs.GetInt("hp_c_w_2_s2");
        hp_cost_class[0] = PlayerPrefs.GetInt("hp_c_c_1_s2");
        hp_cost_class[1] = PlayerPrefs.GetInt("hp_c_c_2_s2");
        work_combo[0] = PlayerPrefs.GetInt("w_combo_1_s2");
        work_combo[1] = PlayerPrefs.GetInt("w_combo_2_s2");
        passwork_combo[0] = PlayerPrefs.GetInt("pw_combo_1_s2");
        passwork_combo[1] = PlayerPrefs.GetInt("pw_combo_2_s2");
        classday[0] = PlayerPrefs.GetInt("cday_1_s2");
        classday[1] = PlayerPrefs.GetInt("cday_2_s2");
        class_cost[0] = PlayerPrefs.GetInt("c_cost_1_s2");
        class_cost[1] = PlayerPrefs.GetInt("c_cost_2_s2");
        now_work1 = PlayerPrefs.GetString("now_work_1_s2");
        now_work2 = PlayerPrefs.GetString("now_work_2_s2");
        pro_year_1 = PlayerPrefs.GetString("pro_year_1_s2");
        pro_year_2 = PlayerPrefs.GetString("pro_year_2_s2");
        pro_y_value_1 = PlayerPrefs.GetInt("py_value_1_s2");
        pro_y_value_2 = PlayerPrefs.GetInt("py_value_2_s2");
        year_1[0] = PlayerPrefs.GetInt("y0_1_s2");
        year_1[1] = PlayerPrefs.GetInt("y1_1_s2");
        year_1[2] = PlayerPrefs.GetInt("y2_1_s2");
        year_1[3] = PlayerPrefs.GetInt("y3_1_s2");
        year_1[4] = PlayerPrefs.GetInt("y4_1_s2");
        year_1[5] = PlayerPrefs.GetInt("y5_1_s2");
        year_1[6] = PlayerPrefs.GetInt("y6_1_s2");
        year_1[7] = PlayerPrefs.GetInt("y7_1_s2");
        year_1[8] = PlayerPrefs.GetInt("y8_1_s2");
        year_1[9] = PlayerPrefs.GetInt("y9_1_s2");
        year_1[10] = PlayerPrefs.GetInt("y10_1_s2");
        year_1[11] = PlayerPrefs.GetInt("y11_1_s2");
        ability_1[0] = PlayerPrefs.GetInt("a0_1_s2");
        ability_1[1] = PlayerPrefs.GetInt("a1_1_s2");
        ability_1[2] = PlayerPrefs.GetInt("a2_1_s2");
        ability_1[3] = PlayerPrefs.GetInt("a3_1_s2");
        ability_1[4] = PlayerPrefs.GetInt("a4_1_s2");
        ability_1[5] = PlayerPrefs.GetInt("a5_1_s2");
        ability_1[6] = PlayerPrefs.GetInt("a6_1_s2");
        ability_1[7] = PlayerPrefs.GetInt("a7_1_s2");

        year_2[0] = PlayerPrefs.GetInt("y0_2_s2");
        year_2[1] = PlayerPrefs.GetInt("y1_2_s2");
        year_2[2] = PlayerPrefs.GetInt("y2_2_s2");
        year_2[3] = PlayerPrefs.GetInt("y3_2_s2");
        year_2[4] = PlayerPrefs.GetInt("y4_2_s2");
        year_2[5] = PlayerPrefs.GetInt("y5_2_s2");
        year_2[6] = PlayerPrefs.GetInt("y6_2_s2");
        year_2[7] = PlayerPrefs.GetInt("y7_2_s2");
        year_2[8] = PlayerPrefs.GetInt("y8_2_s2");
        year_2[9] = PlayerPrefs.GetInt("y9_2_s2");
        year_2[10] = PlayerPrefs.GetInt("y10_2_s2");
        year_2[11] = PlayerPrefs.GetInt("y11_2_s2");
        ability_2[0] = PlayerPrefs.GetInt("a0_2_s2");
        ability_2[1] = PlayerPrefs.GetInt("a1_2_s2");
        ability_2[2] = PlayerPrefs.GetInt("a2_2_s2");
        ability_2[3] = PlayerPrefs.GetInt("a3_2_s2");
        ability_2[4] = PlayerPrefs.GetInt("a4_2_s2");
        ability_2[5] = PlayerPrefs.GetInt("a5_2_s2");
        ability_2[6] = PlayerPrefs.GetInt("a6_2_s2");
        ability_2[7] = PlayerPrefs.GetInt("a7_2_s2");
    }
    /// <summary>
    /// Same read sequence as s1_click, using the "_s3" key suffix and highlight bar 3.
    /// </summary>
    public void s3_click()
    {
        for (int x = 0; x < 4; x++)
        {
            slect_bar[x].gameObject.SetActive(false);
        }
        slect_bar[3].gameObject.SetActive(true);
        load_auto = false;
        load_s1 = false;
        load_s2 = false;
        load_s3 = true;
        // day_s3 and ch_num_s3 are also read every frame by Update into Day[3] and char_number[3].
        carry_day = PlayerPrefs.GetInt("day_s3");
        char_num = PlayerPrefs.GetInt("ch_num_s3");
        tileX[0] = PlayerPrefs.GetInt("tileX_1_s3");
        tile_Y[0] = PlayerPrefs.GetInt("tileY_1_s3");
        tileX[1] = PlayerPrefs.GetInt("tileX_2_s3");
        tile_Y[1] = PlayerPrefs.GetInt("tileY_2_s3");
        tileX[2] = PlayerPrefs.GetInt("tileX_3_s3");
        tile_Y[2] = PlayerPrefs.GetInt("tileY_3_s3");
        unit_dir[0] = PlayerPrefs.GetInt("dir_1_s3");
        unit_dir[1] = PlayerPrefs.GetInt("dir_2_s3");
        unit_dir[2] = PlayerPrefs.GetInt("dir_3_s3");
        hp[0] = PlayerPrefs.GetInt("hp_1_s3");
        hp[1] = PlayerPrefs.GetInt("hp_2_s3");
        moneyy[0] = PlayerPrefs.GetInt("money_1_s3");
        moneyy[1] = PlayerPrefs.GetInt("money_2_s3");
        salary[0] = PlayerPrefs.GetInt("salary_1_s3");
        salary[1] = PlayerPrefs.GetInt("salary_2_s3");
        minius[0] = PlayerPrefs.GetInt("minius_1_s3");
        minius[1] = PlayerPrefs.GetInt("minius_2_s3");
        minius_cnt[0] = PlayerPrefs.GetInt("miniuscnt_1_s3");
        minius_cnt[1] = PlayerPrefs.GetInt("miniuscnt_2_s3");
        hp_cost_work[0] = PlayerPrefs.GetInt("hp_c_w_1_s3");
        hp_cost_work[1] = PlayerPrefs.GetInt("hp_c_w_2_s3");
        hp_cost_class[0] = PlayerPrefs.GetInt("hp_c_c_1_s3");
        hp_cost_class[1] = PlayerPrefs.GetInt("hp_c_c_2_s3");
        work_combo[0] = PlayerPrefs.GetInt("w_combo_1_s3");
        work_combo[1] = PlayerPrefs.GetInt("w_combo_2_s3");
        passwork_combo[0] = PlayerPrefs.GetInt("pw_combo_1_s3");
        passwork_combo[1] = PlayerPrefs.GetInt("pw_combo_2_s3");
        classday[0] = PlayerPrefs.GetInt("cday_1_s3");
        classday[1] = PlayerPrefs.GetInt("cday_2_s3");
        class_cost[0] = PlayerPrefs.GetInt("c_cost_1_s3");
        class_cost[1] = PlayerPrefs.GetInt("c_cost_2_s3");
        now_work1 = PlayerPrefs.GetString("now_work_1_s3");
        now_work2 = PlayerPrefs.GetString("now_work_2_s3");
        pro_year_1 = PlayerPrefs.GetString("pro_year_1_s3");
        pro_year_2 = PlayerPrefs.GetString("pro_year_2_s3");
        pro_y_value_1 = PlayerPrefs.GetInt("py_value_1_s3");
        pro_y_value_2 = PlayerPrefs.GetInt("py_value_2_s3");
        year_1[0] = PlayerPrefs.GetInt("y0_1_s3");
        year_1[1] = PlayerPrefs.GetInt("y1_1_s3");
        year_1[2] = PlayerPrefs.GetInt("y2_1_s3");
        year_1[3] = PlayerPrefs.GetInt("y3_1_s3");
        year_1[4] = PlayerPrefs.GetInt("y4_1_s3");
        year_1[5] = PlayerPrefs.GetInt("y5_1_s3");
        year_1[6] = PlayerPrefs.GetInt("y6_1_s3");
        year_1[7] = PlayerPrefs.GetInt("y7_1_s3");
        year_1[8] = PlayerPrefs.GetInt("y8_1_s3");
        year_1[9] = PlayerPrefs.GetInt("y9_1_s3");
        year_1[10] = PlayerPrefs.GetInt("y10_1_s3");
        year_1[11] = PlayerPrefs.GetInt("y11_1_s3");
        ability_1[0] = PlayerPrefs.GetInt("a0_1_s3");
        ability_1[1] = PlayerPrefs.GetInt("a1_1_s3");
        ability_1[2] = PlayerPrefs.GetInt("a2_1_s3");
        ability_1[3] = PlayerPrefs.GetInt("a3_1_s3");
        ability_1[4] = PlayerPrefs.GetInt("a4_1_s3");
        ability_1[5] = PlayerPrefs.GetInt("a5_1_s3");
        ability_1[6] = PlayerPrefs.GetInt("a6_1_s3");
        ability_1[7] = PlayerPrefs.GetInt("a7_1_s3");

        year_2[0] = PlayerPrefs.GetInt("y0_2_s3");
        year_2[1] = PlayerPrefs.GetInt("y1_2_s3");
        year_2[2] = PlayerPrefs.GetInt("y2_2_s3");
        year_2[3] = PlayerPrefs.GetInt("y3_2_s3");
        year_2[4] = PlayerPrefs.GetInt("y4_2_s3");
        year_2[5] = PlayerPrefs.GetInt("y5_2_s3");
        year_2[6] = PlayerPrefs.GetInt("y6_2_s3");
        year_2[7] = PlayerPrefs.GetInt("y7_2_s3");
        year_2[8] = PlayerPrefs.GetInt("y8_2_s3");
        year_2[9] = PlayerPrefs.GetInt("y9_2_s3");
        year_2[10] = PlayerPrefs.GetInt("y10_2_s3");
        year_2[11] = PlayerPrefs.GetInt("y11_2_s3");
        ability_2[0] = PlayerPrefs.GetInt("a0_2_s3");
        ability_2[1] = PlayerPrefs.GetInt("a1_2_s3");
        ability_2[2] = PlayerPrefs.GetInt("a2_2_s3");
        ability_2[3] = PlayerPrefs.GetInt("a3_2_s3");
        ability_2[4] = PlayerPrefs.GetInt("a4_2_s3");
        ability_2[5] = PlayerPrefs.GetInt("a5_2_s3");
        ability_2[6] = PlayerPrefs.GetInt("a6_2_s3");
        ability_2[7] = PlayerPrefs.GetInt("a7_2_s3");
    }
    void Update()
    {
        // Unity's overloaded comparison treats a destroyed object as null, so once this button is
        // destroyed, as when its scene unloads, the whole UI refresh is skipped.
        if (存檔[0]!=null)
        {
            // Confirm stays disabled until one of the four slot buttons has been clicked.
            if (load_auto||load_s1||load_s2||load_s3)
            {
                確定.interactable = true;
            }
            else
            {
                確定.interactable = false;
            }
            // GetString returns an empty string for an absent key, so an unsaved slot leaves its
            // icon in its current state. No branch here hides an icon again once it is shown.
            if (PlayerPrefs.GetString("now_work_1_auto") != string.Empty)
            {
                工作icon[0].gameObject.SetActive(true);
                工作文字[0].text = PlayerPrefs.GetString("now_work_1_auto");
            }
            if (PlayerPrefs.GetString("now_work_1_s1") != string.Empty)
            {
                工作icon[1].gameObject.SetActive(true);
                工作文字[1].text = PlayerPrefs.GetString("now_work_1_s1");
            }
            if (PlayerPrefs.GetString("now_work_1_s2") != string.Empty)
            {
                工作icon[2].gameObject.SetActive(true);
                工作文字[2].text = PlayerPrefs.GetString("now_work_1_s2");
            }
            if (PlayerPrefs.GetString("now_work_1_s3") != string.Empty)
            {
                工作icon[3].gameObject.SetActive(true);
                工作文字[3].text = PlayerPrefs.GetString("now_work_1_s3");
            }
            // Only character 1's money key is shown in the slot summary.
            Money[0] = PlayerPrefs.GetInt("money_1_auto");
            Money[1] = PlayerPrefs.GetInt("money_1_s1");
            Money[2] = PlayerPrefs.GetInt("money_1_s2");
            Money[3] = PlayerPrefs.GetInt("money_1_s3");
            Day[0] = PlayerPrefs.GetInt("day_auto");
            Day[1] = PlayerPrefs.GetInt("day_s1");
            Day[2] = PlayerPrefs.GetInt("day_s2");
            Day[3] = PlayerPrefs.GetInt("day_s3");

            char_number[0] = PlayerPrefs.GetInt("ch_num_auto");
            char_number[1] = PlayerPrefs.GetInt("ch_num_s1");
            char_number[2] = PlayerPrefs.GetInt("ch_num_s2");
            char_number[3] = PlayerPrefs.GetInt("ch_num_s3");

            // A slot counts as occupied only when its stored day is non-zero, as every real save
            // is on day 1 or later, whatever its money.
            for (int i=0; i<4;i++)
            {
                if (Day[i]!=0)
                {
                    // A value other than 1 or 2 leaves the sprite as it was, but the avatar is
                    // still shown.
                    if (char_number[i]==1)
                    {
                        avator[i].sprite = k;
                    }
                    if (char_number[i]==2)
                    {
                        avator[i].sprite = l;
                    }
                    avator[i].gameObject.SetActive(true);
                    // N0 groups thousands and shows no decimals, using the current culture:
                    // 1234567 becomes "1,234,567" under an English culture.
                    money[i].text = Money[i].ToString("N0");
                    // Day[i] = 15 gives "Day15/120", with no space; the 120 is fixed text.
                    day[i].text = "Day" + Day[i] + "/120";
                }
            }
        }
        // Runs every frame, even after the guard above starts skipping. char_num takes temp before
        // temp is refreshed, so a change to slec reaches char_num one frame later: if slec becomes
        // 2 in frame N, temp is 2 after frame N and char_num is 2 in frame N+1.
        char_num = temp;
        // Needs an active object named Canvas, because Find returns null otherwise and the
        // .gameObject access throws. If Canvas has no player_select, temp keeps its last value.
        if (GameObject.Find("Canvas").gameObject.GetComponent<player_select>()!=null)
        {
            temp = GameObject.Find("Canvas").gameObject.GetComponent<player_select>().slec;
        }
    }
}
