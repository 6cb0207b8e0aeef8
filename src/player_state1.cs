/*
 * Runs one player's turn in a board game and keeps that player's stats in range. Every frame,
 * Update finds the held job on the MapByhand grid and sets 薪資 from the job's seniority tier plus
 * 加薪. It also derives daily_cost, 綜合指數 and 負債倒數, clamps HP to 0–50 and caps each ability at 50.
 * The 回合動作 coroutine, started in Start, moves the turn through the flags phase1 to phase5 in
 * order: daily cost and debt, a day of work or course, the dice roll, the landed tile, then the
 * end-of-turn reset. It acts only while my_turn is set and Game_Manager's now_play is its 玩家2, and
 * it hands the turn back by setting Game_Manager's 回合 to 3. The button listeners wired in Start
 * write the same flags to close panels and finish steps.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class player_state1 : MonoBehaviour
{
    /*=======================玩家狀態區=======================================*/
    //狀態
    public int job_tileX;
    public int job_tile_Y;
    /// <summary>
    /// One flag per ability index, so each ability gain is written only once into the day's summary
    /// text. Work days and course days both clear it afterwards. It must be at least as long as
    /// ability, since both arrays are walked with the same index.
    /// </summary>
    public bool[] is_added;
    public bool is_working;          //是否在工作中
    public bool 上課中;          //是否在上課中
    public bool 失業給付中;
    /// <summary>
    /// Update keeps this between 0 and 50. The work, course and part-time steps compare it with
    /// their stamina cost before spending it.
    /// </summary>
    public int HP;                   //遊戲中的體力
    public int 天數;               //現在第幾天
    /// <summary>
    /// Goes up by one at each turn end. The label shows what is left of 12, so a value of 3 shows
    /// as 9 / 12.
    /// </summary>
    public int 失業給付天數;
    public int daily_cost;           //每日所需開銷
    public int money;                //玩家持有金錢

    /// <summary>
    /// Update recomputes this every frame from the held job's seniority tier plus 加薪, and sets it
    /// to 0 when there is no job, so other writes hold only until that recomputation.
    /// </summary>
    public int 薪資;          //職業所能賺取的薪資
    public int 加薪;          //在此職業得到的加薪，Update加在年資薪資上

    /// <summary>
    /// Counts the debt notices shown while money is negative. Update sets it back to 0 whenever
    /// money is not negative. Once it reaches 7, the bankruptcy popup shows instead of another
    /// notice.
    /// </summary>
    public int 負債回合數;             //透支天數
    public int 負債倒數;               //限時破產剩餘天數
    public int 上班消耗體力;          //上班消耗體力
    public int 上課消耗體力;
    /// <summary>
    /// Workday streak, checked for bonuses at exactly 7, 15 and 25 days. A skipped day or a new
    /// hire sets it back to 0.
    /// </summary>
    public int 連續上班天數;    //連續工作天數
    public int 請假天數;        //連續請假天數
    /// <summary>
    /// Course days left. Each course day takes one off, and at 0 Update clears 上課中, the course fee
    /// and the course stamina cost.
    /// </summary>
    public int 上課天數;
    public int 上課費用;
    /// <summary>
    /// Hire chance, compared with a uniform roll in [0, 1]. A value of 1 or more always hires.
    /// </summary>
    public float 錄取率;
    /// <summary>
    /// Sum of the eight abilities divided by 50, capped at 8. It is recomputed every frame.
    /// </summary>
    public float 綜合指數;//綜合指數
    /// <summary>
    /// Weighted ability score for the job being applied to, capped at 9.5.
    /// </summary>
    public float 專業指數;//專業指數
    public string 現職工作;           //玩家當前職業
    public string 錄取率大小;           //錄取百分比

    /// <summary>
    /// Seniority entries. They are matched by name against company_script's 增加年資 and 錄用加成, and by
    /// index against parttime_script's 增加年資.
    /// </summary>
    public player_year[] year;     //玩家年資
    /// <summary>
    /// The year entry whose name equals the applied job's 錄用加成. It is picked during an application
    /// and used in the hire chance and the panel text.
    /// </summary>
    public player_year 專業年資;

    public player_ability[] ability;  //玩家能力

    /// <summary>
    /// Per-day ability gains of the current course, added to ability by index on each course day.
    /// </summary>
    public player_ability[] 每回合增加能力;
    /*=======================局勢控制區=======================================*/
    //全域遊戲狀態
    public bool my_turn;      //是否為自己的回合
    /// <summary>
    /// Both per-turn guards are cleared at turn end by phase5 and by 回合結束囉.
    /// </summary>
    public bool 扣錢按過;      //是否已執行過該動作(每回合只能執行一次)
    public bool 負債按過;      //是否已執行過該動作(每回合只能執行一次)
    public bool 破產按過;
    public bool 負債開啟;
    /// <summary>
    /// Set to false when an ability is below the job's threshold or after one application, so each
    /// turn allows at most one hiring roll. Turn end sets it back to true.
    /// </summary>
    public bool 可以應徵 = true;
    public bool 已打工;
    /// <summary>
    /// The steps run in order, and each one starts only after the flags before it are set. phase5
    /// clears them all.
    /// </summary>
    public bool phase1;      //扣錢事件結束
    /// <summary>
    /// Because this starts true, the first turn skips the work or course day. From then on phase5
    /// resets it to false.
    /// </summary>
    public bool phase2 = true;      //薪資結算結束
    /// <summary>
    /// This class never sets phase3. The coroutine raises auto_dice and waits for phase3 before
    /// handling the tile.
    /// </summary>
    public bool phase3;      //骰子事件結束
    public bool phase4;      //格子事件結束
    public bool phase5;      //回合結束
    /*=======================UI區=======================================*/
    //事件按鈕
    public Button 扣錢加體;          //每日支出扣除金額及回復體力
    public Button 負債;              //負債倒數計時提示
    public Button 破產;
    public Button 骰子;
    public Button 確定打工;
    public Button 打工返回;
    public Button 體力不足確認;
    public Button 回合結束確認;
    public Button 確認應徵;
    public Button 確認應徵2;
    public Button 錄取成功確認;
    public Button 錄取失敗確認;
    public Button 應徵正職返回;
    public Button 應徵正職返回2;
    public Button 工作課程結算BTN;

    //文字區
    public Text 扣錢加體文字;       //每日消耗存款文字
    public Text 負債文字;           //負債倒數計時提示
    public Text 遊戲結束;
    public Text 打工文字;
    public Text 正職文字;
    public Text 錄取成功文字;
    public Text 天數文字;
    public Text 失業給付文字;
    //畫面UI區
    public Image 擋板1;
    public Image 應徵打工;
    public Image 體力不足;
    public Image 回合結束;
    public Image 應徵正職;
    public Image 確認應徵嗎;
    public Image 錄取成功;
    public Image 錄取失敗;
    public Image 執行工作;
    public Image 上職訓;
    public Image 上講座;
    public Image 執行工作確認;
    public Text 執行工作文字;
    public Image 工作課程結算;
    public Text 工作課程確認文字;
    public Image 連續工作獎勵;
    public Text 連續工作獎勵文字;

    public Image 小提示;
    public Button 小提示確認;
    public Button 小提示返回;
    public Text 小提示文字;
    public Image 大提示;
    public Button 大提示確認;
    public Button 大提示返回;
    public Text 大提示標題;
    public Text 大提示文字;

    public Image 職訓面板;
    public Image 創業面板;
    public Image 體力不足畫面;
    public Button 體力不足按鈕;


    //遊戲時間提示畫面
    public GameObject 自己的UI;
    public GameObject 職訓局;
    public GameObject UI;
    /*===================GameObject區=====================================*/
    //全域遊戲物件
    public GameObject now_play;//當前執行玩家
    public GameObject 玩家1;
    public GameObject 玩家2;
    public GameObject NPC;
    public GameObject target;
    public GameObject 現在的正職;
    public GameObject GM;

    public bool auto;
    /// <summary>
    /// Set by the coroutine once the daily charge and the day step are both done and the tile has
    /// not been handled yet.
    /// </summary>
    public bool auto_dice;
    public Image 回合結束啦;
    /*====================人工智慧============================*/
    public GameObject map_manager;
    /*========================================================START========================================================*/
    void Start()
    {
        // The turn loop starts before the listeners are added. It polls once per frame for as long
        // as this object stays active.
        StartCoroutine(回合動作());
        // The listeners share the coroutine's flags: those that set phase2 or phase4 let the
        // polling loop move past the step it is waiting on.
        扣錢加體.onClick.AddListener(扣錢囉);
        負債.onClick.AddListener(負債囉);
        破產.onClick.AddListener(破產囉);
        確定打工.onClick.AddListener(打工囉);
        打工返回.onClick.AddListener(不打工囉);
        體力不足確認.onClick.AddListener(體力不足囉);
        回合結束確認.onClick.AddListener(回合結束囉);
        確認應徵.onClick.AddListener(應徵正職囉);
        應徵正職返回.onClick.AddListener(不應徵囉);
        確認應徵2.onClick.AddListener(確認應徵囉);
        錄取成功確認.onClick.AddListener(錄取成功囉);
        錄取失敗確認.onClick.AddListener(錄取失敗囉);
        應徵正職返回2.onClick.AddListener(不應徵囉);
        工作課程結算BTN.onClick.AddListener(工作結算);
        體力不足按鈕.onClick.AddListener(體力不足按鈕確認);
    }
    void Update()
    {
        // Refreshes 現在的正職 from the stored job tile only when that tile is tagged 正職. Otherwise the
        // previous value stays.
        if (map_manager.gameObject.GetComponent<MapByhand>().map_pos[job_tileX, job_tile_Y].tag == "正職")
        {
            現在的正職 = map_manager.gameObject.GetComponent<MapByhand>().map_pos[job_tileX, job_tile_Y];
        }
        // Copies the current player and day from Game_Manager every frame. The coroutine compares
        // this now_play with Game_Manager's 玩家2 to decide whether to act.
        now_play = GM.GetComponent<Game_Manager>().now_play;
        天數 = GM.GetComponent<Game_Manager>().天數;

        // Floors stamina at 0; the cap at 50 is applied further down in the same frame.
        if (HP < 0)
        {
            HP = 0;
        }
        // A course ends when its days run out or when the player holds work. At this point
        // is_working still carries the value from the previous frame.
        if (上課天數 == 0 || is_working)
        {
            上課中 = false;
            上課費用 = 0;
            上課消耗體力 = 0;
        }
        // At this point a course takes priority over work. Both 薪資 and is_working are assigned
        // again further down this frame.
        if (上課中)
        {
            is_working = false;
            薪資 = 0;
        }
        // Turns benefit status on whenever there is no work and the counter is not exactly 12.
        if (!is_working && 失業給付天數 != 12)
        {
            失業給付中 = true;
        }
        // For example, 失業給付天數 of 5 shows "7 / 12".
        失業給付文字.text = 12 - 失業給付天數 + " / 12";


        // A player who no longer holds the job, as after being fired, is paid nothing.
        if (現在的正職 != null && !string.IsNullOrEmpty(現職工作))
        {

            // Finds the year entry named like the job's 增加年資 and picks the pay tier from its
            // value. Below 10 gives 基數, 10 to 19 gives 年資10, 20 to 29 gives 年資20, and 30 or more
            // gives 年資30, each plus 加薪. For example, 12 years with 年資10 at 2500 and 加薪 at 100
            // gives 2600.
            for (int i = 0; i < year.Length; i++)
            {
                if (現在的正職.GetComponent<company_script>().增加年資.name == year[i].name)
                {
                    if (year[i].value < 10)
                    {
                        薪資 = 現在的正職.GetComponent<company_script>().基數 + 加薪;
                    }
                    else if (year[i].value >= 0 && year[i].value < 20)
                    {
                        薪資 = 現在的正職.GetComponent<company_script>().年資10 + 加薪;
                    }
                    else if (year[i].value >= 20 && year[i].value < 30)
                    {
                        薪資 = 現在的正職.GetComponent<company_script>().年資20 + 加薪;
                    }
                    else
                    {
                        薪資 = 現在的正職.GetComponent<company_script>().年資30 + 加薪;
                    }
                }
            }
        }
        else
        {
            薪資 = 0;
        }

        天數文字.text = "Day " + 天數;
        // is_working is first set from whether a job name exists. It is reassigned a few lines
        // below from 薪資, so after Update it is true exactly when 薪資 is nonzero.
        if (現職工作 != null)
        {
            is_working = true;
        }
        else
        {
            is_working = false;
        }
        // Reads indexes 0 to 7, so ability needs at least eight entries. Each ability is capped at
        // 50, so the sum tops out at 400, which gives exactly 8. A sum of 200 gives 4.
        綜合指數 = (ability[0].value + ability[1].value
                + ability[2].value + ability[3].value
                + ability[4].value + ability[5].value
                + ability[6].value + ability[7].value) / 50;
        if (綜合指數 > 8)
        {
            綜合指數 = 8;
        }
        // Turns left before bankruptcy: with no notices shown this is 7, and each notice in the
        // coroutine lowers it by one.
        負債倒數 = 7 - 負債回合數;
        if (薪資 != 0)
        {
            is_working = true;
        }
        else
        {
            is_working = false;
        }



        // Caps stamina at 50. The daily +5 and any other gains can push it over until this runs.
        if (HP > 50)
        {
            HP = 50;
        }

        // Debt counting restarts as soon as money is back to 0 or more, even in the middle of a
        // run of notices.
        if (money >= 0)
        {
            負債回合數 = 0;
        }

        // A working player spends 15% of pay, with a floor of 200: pay of 2000 gives 300, and pay
        // of 1000 gives 150, which is raised to 200. Without work the cost is a flat 200.
        if (is_working)
        {
            daily_cost = (int)(薪資 * 0.15f);
            if (daily_cost < 200)
                daily_cost = 200;
        }
        else
        {
            daily_cost = 200;
        }

        // Caps each ability at 50. Gains from work, courses and part-time jobs can exceed it until
        // this runs.
        for (int i = 0; i < ability.Length; i++)
        {
            if (ability[i].value > 50)
            {
                ability[i].value = 50;
            }
        }


    }
    /*=================================================================圓盤遊戲邏輯論點分支=====================================================*/
    IEnumerator 回合動作()
    {
        // Each step below checks its own phase flags. A step that is waiting on a button, a dice
        // roll or a target falls through and is tried again on the next frame.
        while (true)
        {
            if (my_turn)  //是否為我回合
            {
                // Acts only when Game_Manager's current player is its 玩家2, and shows 自己的UI for the
                // turn.
                if (now_play == GM.GetComponent<Game_Manager>().玩家2)  //真人玩家?
                {
                    自己的UI.gameObject.SetActive(true);
                    // Daily charge: shows the text, waits 2 s, shows the panel for 2 s, then adds
                    // 5 HP and subtracts daily_cost once. 扣錢按過 and phase1 stop it from repeating
                    // this turn, and 負債開啟 lets the debt check below run.
                    if (扣錢按過 == false && phase1 == false)  //單次
                    {
                        扣錢加體文字.text = "今日開銷 -" + daily_cost + "\n回復體力 5";
                        yield return new WaitForSeconds(2);
                        扣錢加體.gameObject.SetActive(true);
                        yield return new WaitForSeconds(2);
                        HP += 5;
                        money -= daily_cost;
                        扣錢按過 = true;
                        扣錢加體.gameObject.SetActive(false);
                        負債開啟 = true;
                        phase1 = true;
                    }
                    // This check runs on every frame while money is negative, but 負債按過 limits the
                    // notice to one per turn.
                    if (money < 0 && 負債開啟 == true)//?短缺遊戲限時
                    {
                        // At 7 or more notices, the bankruptcy popup shows for 1.5 s instead of
                        // another notice.
                        if (負債回合數 >= 7)//7天時間
                        {
                            yield return new WaitForSeconds(1f);
                            破產.gameObject.SetActive(true);
                            yield return new WaitForSeconds(1.5f);
                            破產.gameObject.SetActive(false);
                        }
                        else if (負債回合數 < 7 && 負債按過 == false && 扣錢按過 == true)
                        {
                            // The text shows the count after this notice. For example, with 負債回合數
                            // at 2, 負債倒數 is 5, the text says 4, and the counter then becomes 3.
                            負債按過 = true;
                            負債文字.text = "您的戶頭存款已透支。\n快想辦法開源節流吧！\n負債倒數 " + (負債倒數 - 1) + " 回合";
                            yield return new WaitForSeconds(1f);
                            負債.gameObject.SetActive(true);
                            負債回合數++;
                            yield return new WaitForSeconds(2f);
                            負債.gameObject.SetActive(false);
                        }
                    }
                    //phase1結束

                    if (phase1 == true && phase2 == false)
                    {

                        // A workday needs HP strictly above the cost, so HP equal to 上班消耗體力 counts
                        // as too tired.
                        if (is_working)
                        {
                            if (HP > 上班消耗體力)
                            {
                                執行工作文字.text = "為了生活努力工作...";
                                執行工作.gameObject.SetActive(true);
                                yield return new WaitForSeconds(2);
                                // Pay is the 薪資 that Update last computed, including any 加薪.
                                money += 薪資;
                                工作課程確認文字.text = "賺取薪資　$" + 薪資.ToString("N0") + "\n";
                                // Adds one year of seniority to the entry named like the job's
                                // 增加年資, then adds the job's ability gains by index.
                                // company_script's 增加能力 must be at least as long as ability.
                                for (int i = 0; i < year.Length; i++)
                                {
                                    if (現在的正職.GetComponent<company_script>().增加年資.name == year[i].name)
                                    {
                                        year[i].value += 1;
                                    }
                                }
                                for (int i = 0; i < ability.Length; i++)
                                {
                                    ability[i].value += 現在的正職.GetComponent<company_script>().增加能力[i].value;
                                    if (現在的正職.GetComponent<company_script>().增加能力[i].value != 0 && is_added[i] == false)
                                    {
                                        工作課程確認文字.text += 現在的正職.GetComponent<company_script>().增加能力[i].name + "+"
                                            + 現在的正職.GetComponent<company_script>().增加能力[i].value + "　";
                                        is_added[i] = true;
                                    }
                                }
                                HP -= 上班消耗體力;
                                連續上班天數 += 1;
                                執行工作.gameObject.SetActive(false);
                                工作課程結算.gameObject.SetActive(true);
                                yield return new WaitForSeconds(2);
                                工作課程結算.gameObject.SetActive(false);
                                yield return new WaitForSeconds(1);
                                // At 7 days, a roll of 0–99 below 85 pays one more 薪資 (85%), a
                                // roll of 85–94 gives nothing (10%), and 95–99 gives a raise (5%).
                                if (連續上班天數 == 7)
                                {
                                    int 隨機獎勵 = Random.Range(0, 100);
                                    if (隨機獎勵 < 85)
                                    {
                                        money += 薪資;
                                        連續工作獎勵文字.text = "任職滿7日\n老闆發給獎金$" + 薪資;
                                        連續工作獎勵.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(2);
                                        連續工作獎勵.gameObject.SetActive(false);
                                    }
                                    else if (隨機獎勵 >= 85 && 隨機獎勵 < 95)
                                    {

                                    }
                                    else
                                    {
                                        // The raise is 5% and truncated to an int, kept in 加薪 on
                                        // top of the tier. For example, 2000 becomes 2100 and 1999
                                        // becomes 2098.
                                        加薪 += (int)(薪資 * 0.05);
                                        連續工作獎勵文字.text = "任職滿7日\n表現良好，老闆幫你調薪";
                                        連續工作獎勵.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(2);
                                        連續工作獎勵.gameObject.SetActive(false);
                                    }
                                }
                                // At 15 days, the same three outcomes have the odds 70% bonus, 20%
                                // nothing and 10% raise.
                                if (連續上班天數 == 15)
                                {
                                    int 隨機獎勵 = Random.Range(0, 100);
                                    if (隨機獎勵 < 70)
                                    {
                                        money += 薪資;
                                        連續工作獎勵文字.text = "任職滿15日\n老闆發給獎金$" + 薪資;
                                        連續工作獎勵.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(2);
                                        連續工作獎勵.gameObject.SetActive(false);
                                    }
                                    else if (隨機獎勵 >= 70 && 隨機獎勵 < 90)
                                    {

                                    }
                                    else
                                    {
                                        加薪 += (int)(薪資 * 0.05);
                                        連續工作獎勵文字.text = "任職滿15日\n表現良好，老闆幫你調薪";
                                        連續工作獎勵.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(2);
                                        連續工作獎勵.gameObject.SetActive(false);
                                    }
                                }
                                // At 25 days the odds are 50% bonus, 20% nothing and 30% raise.
                                // Past 25 the streak keeps growing, but no further tier matches.
                                if (連續上班天數 == 25)
                                {
                                    int 隨機獎勵 = Random.Range(0, 100);
                                    if (隨機獎勵 < 50)
                                    {
                                        money += 薪資;
                                        連續工作獎勵文字.text = "任職滿25日\n老闆發給獎金$" + 薪資;
                                        連續工作獎勵.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(2);
                                        連續工作獎勵.gameObject.SetActive(false);
                                    }
                                    else if (隨機獎勵 >= 50 && 隨機獎勵 < 70)
                                    {

                                    }
                                    else
                                    {
                                        加薪 += (int)(薪資 * 0.05);
                                        連續工作獎勵文字.text = "任職滿25日\n表現良好，老闆幫你調薪";
                                        連續工作獎勵.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(2);
                                        連續工作獎勵.gameObject.SetActive(false);
                                    }
                                }
                                // phase2 is set here after a paid workday. When stamina is short,
                                // the tired-screen branch below sets it.
                                phase2 = true;
                                // Clears the summary flags so the next day's text lists gains
                                // again.
                                for (int i = 0; i < is_added.Length; i++)
                                {
                                    is_added[i] = false;
                                }
                            }
                            else
                            {
                                // Counts a skipped workday, which finishes phase2 and ends the
                                // work streak.
                                請假天數 += 1;
                                連續上班天數 = 0;
                                體力不足畫面.gameObject.SetActive(true);
                                yield return new WaitForSeconds(1.5f);
                                體力不足畫面.gameObject.SetActive(false);
                                phase2 = true;
                            }
                        }
                        else if (上課中)
                        {
                            // When a course day has too little stamina, nothing is charged and
                            // the tired screen ends phase2, as on a workday.
                            if (HP > 上課消耗體力)
                            {
                                // A course day costs 上課費用 and 上課消耗體力, uses up one course day, and
                                // adds 每回合增加能力 to ability by index. The summary shows a pay of 0.
                                執行工作文字.text = "上課學習一技之長...";
                                執行工作.gameObject.SetActive(true);
                                yield return new WaitForSeconds(2);
                                上課天數--;
                                HP -= 上課消耗體力;
                                money -= 上課費用;
                                工作課程確認文字.text = "賺取薪資　$0\n";
                                for (int i = 0; i < ability.Length; i++)
                                {
                                    ability[i].value += 每回合增加能力[i].value;
                                    if (每回合增加能力[i].value != 0 && is_added[i] == false)
                                    {
                                        工作課程確認文字.text += 每回合增加能力[i].name + "+"
                                            + 每回合增加能力[i].value + "　";
                                        Debug.Log(每回合增加能力[i].name + "+"
                                            + 每回合增加能力[i].value + "　");
                                        is_added[i] = true;

                                    }
                                }
                                執行工作.gameObject.SetActive(false);
                                // On this path phase2 is set before the summary panel closes,
                                // while the work path sets it only after any streak bonuses.
                                phase2 = true;
                                工作課程結算.gameObject.SetActive(true);
                                yield return new WaitForSeconds(2);
                                工作課程結算.gameObject.SetActive(false);
                                for (int i = 0; i < is_added.Length; i++)
                                {
                                    is_added[i] = false;
                                }
                            }
                            else
                            {
                                體力不足畫面.gameObject.SetActive(true);
                                yield return new WaitForSeconds(1.5f);
                                體力不足畫面.gameObject.SetActive(false);
                                phase2 = true;
                            }
                        }
                        else
                        {
                            // With no job and no course, the day step finishes at once.
                            phase2 = true;
                        }
                    }  //phase2
                    // Dice step: raises auto_dice while the tile step is still open, then waits
                    // for phase3.
                    if (phase1 == true && phase2 == true && phase3 == false)
                    {
                        if (phase4 == false)
                        {
                            auto_dice = true;
                        }
                    }//phase3
                    if (phase1 == true && phase2 == true && phase3 == true && phase4 == false)
                    {
                        // The tile step begins once the dice button's BtnOnclick no longer reports
                        // a click and player_scrpit1 has a final_target. Until then the loop
                        // retries each frame.
                        if (骰子.GetComponent<BtnOnclick>().is_click == false)//骰子事件結束
                        {
                            if (this.gameObject.GetComponent<player_scrpit1>().final_target != null)//選擇目標結束
                            {
                                target = this.gameObject.GetComponent<player_scrpit1>().final_target;
                                // An empty tile ends the step with nothing else to do.
                                if (target.tag == "空格")
                                {
                                    phase4 = true;
                                }
                                if (target.tag == "打工")//目標是"打工"
                                {
                                    // Part-time tile: HP below the cost shows a 1 s warning and
                                    // ends the step; HP equal to the cost is enough. Otherwise the
                                    // job pays 基數, costs 扣除體力, and adds seniority and abilities.
                                    if (HP < target.GetComponent<parttime_script>().扣除體力)
                                    {
                                        體力不足.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(1);
                                        體力不足.gameObject.SetActive(false);
                                        phase4 = true;
                                    }
                                    else
                                    {
                                        打工文字.text = target.GetComponent<parttime_script>().工作名稱
                                            + "\n薪資$" + target.GetComponent<parttime_script>().基數
                                            + " 體力-" + target.GetComponent<parttime_script>().扣除體力
                                            + "\n年資累積:門市客服";
                                        應徵打工.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(1.5f);
                                        {
                                            // These arrays are matched by index, so
                                            // parttime_script's 增加年資 and 增加能力 must be at least as
                                            // long as year and ability.
                                            HP -= target.GetComponent<parttime_script>().扣除體力;
                                            money += target.GetComponent<parttime_script>().基數;
                                            for (int i = 0; i < year.Length; i++)
                                            {
                                                year[i].value += target.GetComponent<parttime_script>().增加年資[i].value;
                                            }
                                            for (int i = 0; i < ability.Length; i++)
                                            {
                                                ability[i].value += target.GetComponent<parttime_script>().增加能力[i].value;
                                            }
                                            // Clearing target here makes the checks for 正職 and the
                                            // other tags below skip this tile.
                                            target = null;
                                            this.gameObject.GetComponent<player_scrpit1>().final_target = null;
                                            應徵打工.gameObject.SetActive(false);
                                            phase4 = true;
                                        }
                                    }
                                }
                                if (target != null)
                                {
                                    if (target.tag == "正職")
                                    {

                                        // The year entry whose name matches 錄用加成 becomes 專業年資. If
                                        // several match, the last one wins.
                                        for (int i = 0; i < year.Length; i++)
                                        {
                                            if (year[i].name == target.GetComponent<company_script>().錄用加成)
                                            {
                                                專業年資 = year[i];
                                            }
                                        }
                                        // Each case weights three abilities by 3 and the other
                                        // five by 2, then divides by 100. With every ability at 50
                                        // this gives (450 + 500) / 100 = 9.5, the cap below.
                                        // Several cases share the same weights. A 錄用加成 not listed
                                        // here leaves 專業指數 at its value from the last application.
                                        switch (target.GetComponent<company_script>().錄用加成)
                                        {
                                            case "門市客服":
                                                專業指數 = ((ability[0].value + ability[1].value + ability[4].value) * 3
                                                    + (ability[2].value + ability[3].value + ability[5].value
                                                    +  ability[6].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "管理行政":
                                                專業指數 = ((ability[1].value + ability[3].value + ability[6].value) * 3
                                                    + (ability[2].value + ability[0].value + ability[5].value
                                                    + ability[4].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "活動行銷":
                                                專業指數 = ((ability[0].value + ability[5].value + ability[7].value) * 3
                                                    + (ability[2].value + ability[3].value + ability[1].value
                                                    + ability[6].value + ability[4].value) * 2) / 100;
                                                break;
                                            case "遊戲設計":
                                                專業指數 = ((ability[7].value + ability[3].value + ability[4].value) * 3
                                                    + (ability[2].value + ability[0].value + ability[5].value
                                                    + ability[6].value + ability[1].value) * 2) / 100;
                                                break;
                                            case "文字":
                                                專業指數 = ((ability[0].value + ability[1].value + ability[4].value) * 3
                                                    + (ability[2].value + ability[3].value + ability[5].value
                                                    + ability[6].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "交通運輸":
                                                專業指數 = ((ability[6].value + ability[2].value + ability[4].value) * 3
                                                    + (ability[0].value + ability[3].value + ability[5].value
                                                    + ability[1].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "旅遊":
                                                專業指數 = ((ability[0].value + ability[1].value + ability[4].value) * 3
                                                    + (ability[2].value + ability[3].value + ability[5].value
                                                    + ability[6].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "教育":
                                                專業指數 = ((ability[0].value + ability[1].value + ability[4].value) * 3
                                                    + (ability[2].value + ability[3].value + ability[5].value
                                                    + ability[6].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "廠房作業":
                                                專業指數 = ((ability[0].value + ability[3].value + ability[6].value) * 3
                                                    + (ability[2].value + ability[1].value + ability[5].value
                                                    + ability[4].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "軍警保全":
                                                專業指數 = ((ability[2].value + ability[1].value + ability[6].value) * 3
                                                    + (ability[0].value + ability[3].value + ability[5].value
                                                    + ability[4].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "醫療":
                                                專業指數 = ((ability[3].value + ability[6].value + ability[4].value) * 3
                                                    + (ability[2].value + ability[0].value + ability[5].value
                                                    + ability[1].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "建築工地":
                                                專業指數 = ((ability[1].value + ability[2].value + ability[7].value) * 3
                                                    + (ability[3].value + ability[0].value + ability[5].value
                                                    + ability[6].value + ability[4].value) * 2) / 100;
                                                break;

                                        }
                                        if (專業指數 > 9.5f)
                                        {
                                            專業指數 = 9.5f;
                                        }
                                        // For example, with 綜合指數 at 2, 專業指數 at 2 and seniority at
                                        // 0: (6 + 14) / 10 = 2, and 2 / 4.5 ≈ 0.44, which shows as
                                        // 40~70%.
                                        錄取率 = ((綜合指數 * 3f + 專業指數 * 7f) / 10f + 專業年資.value / 10) / 4.5f;
                                        if(錄取率 < 0.4f)
                                        {
                                            錄取率大小 = "<40%";
                                        }
                                        else if(錄取率 > 0.7f)
                                        {
                                            錄取率大小 = ">70%";
                                        }
                                        else
                                        {
                                            錄取率大小 = "40~70%";
                                        }
                                        //門檻
                                        for (int i = 0; i < ability.Length; i++)
                                        {
                                            // Any ability below the job's 錄用門檻 at the same index
                                            // blocks the application and ends the tile step.
                                            if (ability[i].value < target.GetComponent<company_script>().錄用門檻[i].value)
                                            {
                                                可以應徵 = false;
                                                phase4 = true;
                                            }
                                        }
                                        // Applying again to the job already held is skipped. In
                                        // that case the else below ends the tile step.
                                        if (可以應徵 == true && 現職工作 != target.GetComponent<company_script>().工作名稱)
                                        {
                                            正職文字.text =
                                                target.GetComponent<company_script>().工作名稱
                                                + "\n薪資$" + target.GetComponent<company_script>().基數
                                                + "      　  　"
                                                + "體力-" + target.GetComponent<company_script>().扣除體力
                                                + "\n年資累積:" 
                                                + 專業年資.name
                                                + "  "
                                                + "錄取率 "
                                                + 錄取率大小;
                                            應徵正職.gameObject.SetActive(true);
                                            // After the panel has shown for 2 s, 可以應徵 drops so
                                            // that only one roll happens this turn.
                                            yield return new WaitForSeconds(2f);
                                            可以應徵 = false;
                                            // Uniform roll in [0, 1]. The application succeeds
                                            // when 錄取率 is at least the roll, so a rate of 0.44
                                            // wins on about 44% of tries.
                                            float ran = Random.Range(0, 1f);
                                            if (錄取率 >= ran)
                                            {
                                                string 現職文字;
                                                if (現職工作 == null)
                                                {
                                                    現職文字 = "無";
                                                }
                                                else
                                                {
                                                    現職文字 = 現職工作;
                                                }
                                                錄取成功文字.text = "現職: " + 現職文字 + "\n"
                                                                      + "新職: " + target.GetComponent<company_script>().工作名稱;
                                                錄取成功.gameObject.SetActive(true);
                                                // The won job's tile is the one the player is
                                                // standing on. Update reads it back through
                                                // job_tileX and job_tile_Y on later frames.
                                                job_tileX = this.gameObject.GetComponent<player_scrpit1>().tileX;
                                                job_tile_Y = this.gameObject.GetComponent<player_scrpit1>().tileY;
                                                確認應徵嗎.gameObject.SetActive(false);
                                                應徵正職.gameObject.SetActive(false);
                                                yield return new WaitForSeconds(2f);
                                                錄取成功.gameObject.SetActive(false);
                                                // The new job replaces any held one and resets 加薪
                                                // and the streak. 薪資 starts at 基數, and from the next
                                                // frame Update moves it to the tier for the
                                                // seniority held.
                                                現職工作 = target.GetComponent<company_script>().工作名稱;
                                                現在的正職 = target;
                                                薪資 = target.GetComponent<company_script>().基數;
                                                加薪 = 0;
                                                連續上班天數 = 0;
                                                上班消耗體力 = target.GetComponent<company_script>().扣除體力;
                                                phase4 = true;
                                            }
                                            else//能碰壁
                                            {
                                                // On a failed roll, both application panels close
                                                // and the failure panel shows for 2 s before the
                                                // step ends.
                                                確認應徵嗎.gameObject.SetActive(false);
                                                錄取失敗.gameObject.SetActive(true);
                                                應徵正職.gameObject.SetActive(false);
                                                yield return new WaitForSeconds(2f);
                                                錄取失敗.gameObject.SetActive(false);
                                                phase4 = true;
                                            }
                                        }
                                        else
                                        {
                                            phase4 = true;
                                        }


                                    }
                                    // Course and 創業 tiles, events and shops end the tile step here
                                    // with no further action. Any other tag leaves phase4 false,
                                    // so the step is tried again on the next frame.
                                    if (target.tag == "課程" && target.GetComponent<train_class>().職訓 == true)
                                    {
                                        phase4 = true;
                                    }
                                    else if (target.tag == "課程" && target.GetComponent<train_class>().創業 == true)
                                    {
                                        phase4 = true;
                                    }
                                    if (target.tag == "事件" || target.tag == "商店")
                                    {
                                        phase4 = true;
                                    }
                                }
                            }
                        }
                    }  //phase4
                    // Turn end shows the banner for 2 s. Setting phase5 then triggers the reset
                    // below in the same pass.
                    if (phase1 == true && phase2 == true && phase3 == true && phase4 == true && phase5 == false)//本回合結束
                    {
                        回合結束啦.gameObject.SetActive(true);
                        yield return new WaitForSeconds(2);
                        回合結束啦.gameObject.SetActive(false);
                        phase5 = true;
                    }
                    // Resets every per-turn flag, adds one to 失業給付天數, clears the summary text and
                    // sets Game_Manager's 回合 to 3. With my_turn false, the loop does nothing until
                    // my_turn is set again.
                    if (phase5 == true)//結束
                    {
                        已打工 = false;
                        負債按過 = false;
                        扣錢按過 = false;
                        可以應徵 = true;
                        phase1 = false;
                        phase2 = false;
                        phase3 = false;
                        phase4 = false;
                        phase5 = false;
                        my_turn = false;
                        失業給付天數 += 1;
                        工作課程確認文字.text = string.Empty;
                        GM.GetComponent<Game_Manager>().回合 = 3;
                    }

                }
            }
            // Yields until the end of the frame so the loop runs once per frame and never blocks.
            yield return new WaitForEndOfFrame();
        }//while
    }
    public void 扣錢囉()
    {
        return;
    }
    public void 負債囉()
    {
        return;
    }
    public void 破產囉()
    {
        return;
    }
    public void 能力增加囉()
    {
    }
    public void 打工囉()
    {
    }
    /// <summary>
    /// Closes the part-time panel, drops both the local and player_scrpit1 targets, and ends the
    /// tile step.
    /// </summary>
    public void 不打工囉()
    {
        應徵打工.gameObject.SetActive(false);
        target = null;
        gameObject.GetComponent<player_scrpit1>().final_target = null;
        phase4 = true;
    }
    /// <summary>
    /// Drops both targets, hides the warning and ends the tile step, so the next pass moves on to
    /// the turn end.
    /// </summary>
    public void 體力不足囉()
    {
        target = null;
        gameObject.GetComponent<player_scrpit1>().final_target = null;
        體力不足.gameObject.SetActive(false);
        phase4 = true;
    }
    /// <summary>
    /// Resets the same per-turn flags as phase5 and shows the dice button again. It leaves phase5,
    /// 失業給付天數 and Game_Manager's 回合 unchanged.
    /// </summary>
    public void 回合結束囉()
    {
        my_turn = false;
        已打工 = false;
        負債按過 = false;
        扣錢按過 = false;
        phase1 = false;
        phase2 = false;
        phase3 = false;
        phase4 = false;
        可以應徵 = true;
        回合結束.gameObject.SetActive(false);
        骰子.gameObject.SetActive(true);
    }
    /// <summary>
    /// Swaps the job panel for the confirm panel without changing any flag.
    /// </summary>
    public void 應徵正職囉()
    {
        確認應徵嗎.gameObject.SetActive(true);
        應徵正職.gameObject.SetActive(false);
    }
    public void 確認應徵囉()
    {
    }
    public void 錄取成功囉()
    {
    }
    public void 錄取失敗囉()
    {
    }

    /// <summary>
    /// Backs out of an application from either panel and ends the tile step.
    /// </summary>
    public void 不應徵囉()
    {
        phase4 = true;
        應徵正職.gameObject.SetActive(false);
        確認應徵嗎.gameObject.SetActive(false);
    }
    public void 工作結算()
    {
        工作課程結算.gameObject.SetActive(false);
    }
    /// <summary>
    /// Closes the tired screen and marks the day step done, as the coroutine's own tired branch
    /// does.
    /// </summary>
    public void 體力不足按鈕確認()
    {
        體力不足畫面.gameObject.SetActive(false);
        phase2 = true;
    }
    /// <summary>
    /// Waits the given number of seconds. A caller pauses only if it yields on this coroutine.
    /// </summary>
    IEnumerator wait(float a)
    {
        yield return new WaitForSeconds(a);
    }
}
