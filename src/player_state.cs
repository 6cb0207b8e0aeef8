/*
 * Runs one player's turns in a board game about jobs and keeps that player's money, stamina,
 * abilities and job state. Update recomputes derived values every frame: the salary from the held
 * company's seniority tier, the daily cost, the general index, the debt countdown, and the caps on
 * HP and abilities. The coroutine started in Start moves the turn through five phase flags in
 * order: pay the daily cost and handle debt, work or attend class, enable the dice, react to the
 * tile landed on, then show the end notice and reset. Button handlers wired in Start close panels
 * and set the flags the coroutine checks, so a step that opens a panel only finishes when its
 * button is pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

using UnityEngine;
using UnityEngine.UI;

public class player_state : MonoBehaviour
{
    public GameObject 檔板;
    public bool 可以應徵 = true;
    public int job_tileX;
    public int job_tile_Y;
    /// <summary>
    /// Counts turns that end while not working. The turn cleanup in 回合動作 adds one each time.
    /// </summary>
    public int 無業次數;
    /// <summary>
    /// Counts part-time jobs taken. 打工囉 adds one per accepted offer.
    /// </summary>
    public int 打工次數;
    /// <summary>
    /// Stops the shop tile from being signalled again on later frames of the same turn. The turn
    /// cleanup clears it, but 回合結束囉 does not.
    /// </summary>
    private bool 買完了;
    /// <summary>
    /// One flag per ability index, marking gains already written into the settlement text so each
    /// appears once. It is cleared after every work or class day and must be at least as long as
    /// ability.
    /// </summary>
    public bool[] is_added;
    /// <summary>
    /// Update rewrites this every frame from 薪資, so a value set elsewhere only lasts until the next
    /// frame.
    /// </summary>
    public bool is_working;
    public bool 上課中;
    /// <summary>
    /// Update sets this to true while not working and while 失業給付天數 is not 12. Nothing in this class
    /// sets it back to false.
    /// </summary>
    public bool 失業給付中;
    /// <summary>
    /// Update clamps this to 0..50 each frame, so the +5 at the start of a turn has no lasting
    /// effect at 50.
    /// </summary>
    public int HP;
    public int 天數;
    /// <summary>
    /// Counts finished turns, working or not. The label shows 12 minus this value, so after 3 turns
    /// it reads 9 / 12.
    /// </summary>
    public int 失業給付天數;
    /// <summary>
    /// Recomputed every frame as 15% of 薪資 when working, never below 200, and deducted once at the
    /// start of each turn.
    /// </summary>
    public int daily_cost;
    public int money;
    public int 薪資;
    /// <summary>
    /// Raises won at this job, kept on top of the company tier that Update sets each frame.
    /// </summary>
    public int 加薪;
    /// <summary>
    /// Counts turns spent overdrawn. It goes up once per turn while money is negative, and Update
    /// sets it to zero whenever money is 0 or more, so only consecutive overdrawn turns count. At 7
    /// the bankruptcy panel opens.
    /// </summary>
    public int 負債回合數;
    public int 負債倒數;
    public int 上班消耗體力;
    public int 上課消耗體力;
    /// <summary>
    /// Counts work days in a row at the current job. The bonus rolls happen only when it equals
    /// exactly 7, 15 or 25. It resets on a new hire and on a day too tired to work.
    /// </summary>
    public int 連續上班天數;
    public int 請假天數;
    public int 上課天數;
    public int 上課費用;
    /// <summary>
    /// The hire chance starts at 0 and can go above 1, in which case 確認應徵囉 always succeeds.
    /// </summary>
    public float 錄取率;
    public float 綜合指數;
    public float 專業指數;
    public string 現職工作;
    public string 錄取率大小;
    /// <summary>
    /// Seniority entries, matched by name against company data. 專業年資 refers to one of them.
    /// </summary>
    public player_year[] year;
    public player_year 專業年資;
    /// <summary>
    /// Update reads indexes 0 to 7, so at least eight entries are needed. Each value is capped at
    /// 50.
    /// </summary>
    public player_ability[] ability;
    /// <summary>
    /// Ability gains for each class day, indexed like ability.
    /// </summary>
    public player_ability[] 每回合增加能力;
    public bool my_turn;
    public bool 扣錢按過;
    public bool 負債按過;
    public bool 破產按過;
    public bool 負債開啟;
    public bool 已打工;
    /// <summary>
    /// Turn progress flags: phase1 means the daily cost is paid, phase2 means the work or class
    /// step is done, phase4 means the landed tile is resolved, and phase5 means the end notice was
    /// shown. This class only ever clears phase3, and the landing step waits for it to be true.
    /// </summary>
    public bool phase1;
    /// <summary>
    /// Starts as true, so the first turn skips the work or class step and the dice becomes usable
    /// right after the cost step.
    /// </summary>
    public bool phase2 = true;
    public bool phase3;
    public bool phase4;
    public bool phase5;
    public Button 扣錢加體;
    public Button 負債;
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
    public Text 扣錢加體文字;
    public Text 負債文字;
    public Text 遊戲結束;
    public Text 打工文字;
    public Text 正職文字;
    public Text 錄取成功文字;
    public Text 天數文字;
    public Text 失業給付文字;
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
    public Image 工作課程結算;
    public Image 小提示;
    public Image 大提示;
    public Image 職訓面板;
    public Image 創業面板;
    public Image 體力不足畫面;
    public Image 連續工作獎勵;
    public Button 小提示確認;
    public Button 小提示返回;
    public Button 大提示確認;
    public Button 大提示返回;
    public Button 體力不足按鈕;
    public Text 小提示文字;
    public Text 大提示標題;
    public Text 大提示文字;
    public Text 執行工作文字;
    public Text 工作課程確認文字;
    public Text 連續工作獎勵文字;
    public GameObject 自己的UI;
    public GameObject 職訓局;
    public GameObject UI;
    public GameObject now_play;
    public GameObject 玩家1;
    public GameObject 玩家2;
    public GameObject NPC;
    public GameObject target;
    public GameObject 現在的正職;
    public GameObject GM;
    /// <summary>
    /// While this is true, the turn coroutine does nothing for this player.
    /// </summary>
    public bool auto;
    public bool auto_dice;
    public Image 回合結束啦;
    public GameObject map_manager;

    /// <summary>
    /// The coroutine runs for the object's whole life but acts only on this player's turn. The
    /// listeners connect each panel's buttons to the handlers that set the phase flags.
    /// </summary>
    private void Start()
    {
        StartCoroutine(回合動作());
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

    private void Update()
    {
        // Each frame the company is read again from the map tile recorded at hire. If that tile is
        // not tagged 正職, 現在的正職 keeps its previous object.
        if (map_manager.GetComponent<MapByhand>().map_pos[job_tileX, job_tile_Y].tag == "正職")
        {
            現在的正職 = map_manager.GetComponent<MapByhand>().map_pos[job_tileX, job_tile_Y];
        }
        // The current player and the day are copied from Game_Manager every frame. The coroutine
        // compares now_play against this object.
        now_play = GM.GetComponent<Game_Manager>().now_play;
        天數 = GM.GetComponent<Game_Manager>().天數;
        if (HP < 0)
        {
            HP = 0;
        }
        // The dice stays locked until the cost step is done, unless phase2 is already true, as on
        // the first turn.
        if (!phase1 && !phase2)
        {
            骰子.interactable = false;
        }
        // A class ends when its days run out or when a job is held, and its fee and stamina cost
        // are zeroed with it.
        if (上課天數 == 0 || is_working)
        {
            上課中 = false;
            上課費用 = 0;
            上課消耗體力 = 0;
        }
        if (上課中)
        {
            is_working = false;
            薪資 = 0;
        }
        if(!is_working&&失業給付天數 != 12)
        {
            失業給付中 = true;
        }
        失業給付文字.text = 12-失業給付天數 + " / " + 12;
        // A player who no longer holds the job, as after being fired, is paid nothing.
        if (現在的正職 != null && !string.IsNullOrEmpty(現職工作))
        {
            // Finds the seniority entry named by the company's 增加年資, picks the pay tier from its
            // value, then adds 加薪.
            for (int i = 0; i < year.Length; i++)
            {
                if (現在的正職.GetComponent<company_script>().增加年資.name == year[i].name)
                {
                    // Pay tiers by seniority: under 10 uses 基數, 10 to 19 uses 年資10, 20 to 29 uses
                    // 年資20, and 30 or more uses 年資30. For example, seniority 23 with 加薪 of 150
                    // pays 年資20 + 150.
                    if (year[i].value<10)
                    {
                        薪資 = 現在的正職.GetComponent<company_script>().基數 + 加薪;
                    }
                    else if (year[i].value>=0 && year[i].value < 20)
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
        // This value is overwritten a few steps later by the 薪資 test, which decides is_working for
        // the rest of the frame.
        if (現職工作 != null)
        {
            is_working = true;
        }
        else
        {
            is_working = false;
        }
        // The general index is the sum of the first eight abilities divided by 50, capped at 8.
        // With all eight at the cap of 50, the sum is 400, which gives exactly 8.
        綜合指數 = (ability[0].value + ability[1].value + ability[2].value + ability[3].value + ability[4].value + ability[5].value + ability[6].value + ability[7].value) / 50;
        if (綜合指數 > 8)
        {
            綜合指數 = 8;
        }
        // Turns left before bankruptcy: 7 when not in debt, and 4 after three overdrawn turns in a
        // row.
        負債倒數 = 7 - 負債回合數;
        if (薪資 != 0)
        {
            is_working = true;
        }
        else
        {
            is_working = false;
        }
        if (HP>50)
        {
            HP = 50;
        }
        if(money>=0)
        {
            負債回合數 = 0;
        }
        // When working, the cost is 15% of salary, truncated, with a floor of 200: a salary of
        // 2000 gives 300, while 1000 gives 150, which is raised to 200. When not working, the cost
        // is a flat 200.
        if (is_working)
        {
            daily_cost = (int)(薪資 * 0.15f);
            if(daily_cost<200)
            {
                daily_cost = 200;
            }
        }
        else
        {
            daily_cost = 200;
        }
        // Caps every ability at 50 after gains from work, class or part-time jobs. Gains added in
        // the coroutine can exceed 50 until this runs.
        for (int i = 0; i < ability.Length; i++)
        {
            if(ability[i].value > 50)
            {
                ability[i].value = 50;
            }
        }
    }
    /// <summary>
    /// Loops forever, yielding at the end of each frame. It advances the turn only while auto is
    /// off, my_turn is set and Game_Manager's now_play is this object. Each pass checks the phase
    /// flags again, so a step waiting for a button simply repeats its check on later frames until a
    /// handler sets the next flag.
    /// </summary>
    IEnumerator 回合動作()
    {
        while (true)
        {
            if (auto == false)
            {
                if (my_turn)
                {
                    if (now_play == gameObject)
                    {
                        自己的UI.gameObject.SetActive(true);
                        // The cost step runs once per turn, because 扣錢按過 and phase1 keep it from
                        // running again after the yields. The text is filled in before four
                        // seconds of panels, then 5 HP is restored and daily_cost is deducted.
                        if (扣錢按過 == false && phase1 == false)
                        {
                            扣錢加體文字.text = "今日開銷 -" + daily_cost + "\n回復體力 5";
                            檔板.gameObject.SetActive(true);
                            yield return new WaitForSeconds(2);
                            扣錢加體.gameObject.SetActive(true);
                            檔板.gameObject.SetActive(false);
                            yield return new WaitForSeconds(2);
                            HP += 5;
                            money -= daily_cost;
                            扣錢按過 = true;
                            扣錢加體.gameObject.SetActive(false);
                            // Debt checks run only after a cost step has enabled them.
                            負債開啟 = true;
                            phase1 = true;
                        }
                        if (money<0&&負債開啟 == true)
                        {
                            // Seven overdrawn turns in a row bring up the bankruptcy panel, which
                            // is shown again on each pass while the condition holds.
                            if (負債回合數>=7)
                            {
                                yield return new WaitForSeconds(1.0f);
                                破產.gameObject.SetActive(true);
                            }
                            else
                            {
                                // This branch also requires 扣錢按過, set once today's cost is paid.
                                // The text shows the countdown minus one, because 負債回合數 is
                                // incremented just after it.
                                if (負債回合數 <7 && 負債按過 == false && 扣錢按過 == true)
                                {
                                    負債按過 = true;
                                    負債文字.text = "您的戶頭存款已透支。\n快想辦法開源節流吧！" + "\n負債倒數 " + (負債倒數 - 1) + " 回合";
                                    yield return new WaitForSeconds(1.0f);
                                    負債.gameObject.SetActive(true);
                                    負債回合數++;
                                    yield return new WaitForSeconds(2);
                                    負債.gameObject.SetActive(false);
                                }
                            }
                        }
                        // The work or class step runs after the cost step and before the dice. A
                        // job takes priority over class, and with neither the step ends at once.
                        if (phase1&&phase2==false)
                        {
                            if (is_working == true)
                            {
                                // Stamina must be strictly above the job's cost, so HP of 10
                                // against a cost of 10 counts as too tired.
                                if (HP > 上班消耗體力)
                                {
                                    執行工作文字.text = "為了生活努力工作...";
                                    執行工作.gameObject.SetActive(true);
                                    yield return new WaitForSeconds(2);
                                    // Pays the salary Update computed, adds one to the seniority
                                    // entry named by the company's 增加年資, and adds the company's
                                    // ability gains by index, listing each nonzero gain once in
                                    // the settlement text.
                                    money += 薪資;
                                    工作課程確認文字.text = "賺取薪資　$" + 薪資.ToString("N0") + "\n";
                                    for (int i = 0; i < year.Length; i++)
                                    {
                                        if (現在的正職.GetComponent<company_script>().增加年資.name == year[i].name) 
                                        {
                                            year[i].value ++;
                                        }
                                    }
                                    for (int i = 0; i < ability.Length; i++)
                                    {
                                        // The company's 增加能力 is read at the same index as ability,
                                        // so it needs at least as many entries.
                                        ability[i].value += 現在的正職.GetComponent<company_script>().增加能力[i].value;
                                        if(現在的正職.GetComponent<company_script>().增加能力[i].value!=0 && is_added[i] == false)
                                        {
                                            工作課程確認文字.text += 現在的正職.GetComponent<company_script>().增加能力[i].name + "+" + 現在的正職.GetComponent<company_script>().增加能力[i].value + "　";
                                            is_added[i] = true;
                                        }
                                    }
                                    HP -= 上班消耗體力;
                                    連續上班天數++;


                                    執行工作.gameObject.SetActive(false);
                                    工作課程結算.gameObject.SetActive(true);
                                    yield return new WaitForSeconds(1);
                                    // Streak rewards use a roll from 0 to 99. At 7 days, a roll of
                                    // 0–84 pays a bonus equal to the salary, 95–99 grants a raise,
                                    // and 85–94 gives nothing.
                                    if(連續上班天數 == 7)
                                    {
                                        int 隨機獎勵 = Random.Range(0, 100);
                                        if(隨機獎勵 < 85)
                                        {
                                            money += 薪資;
                                            連續工作獎勵文字.text = "任職滿7日\n老闆發給獎金$" + 薪資;
                                            連續工作獎勵.gameObject.SetActive(true);
                                            yield return new WaitForSeconds(2);
                                            連續工作獎勵.gameObject.SetActive(false);
                                        }
                                        else if (隨機獎勵 >= 95)
                                        {
                                            // The raise is kept in 加薪, which Update adds to
                                            // the company tier from the next frame on.
                                            加薪 += (int)(薪資 * 0.05);
                                            連續工作獎勵文字.text = "任職滿7日\n表現良好，老闆幫你調薪";
                                            連續工作獎勵.gameObject.SetActive(true);
                                            yield return new WaitForSeconds(2);
                                            連續工作獎勵.gameObject.SetActive(false);
                                        }
                                    }
                                    // At 15 days: a roll of 0–69 pays a bonus, 90–99 grants a
                                    // raise, and 70–89 gives nothing.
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
                                        else if (隨機獎勵 >= 90)
                                        {
                                            加薪 += (int)(薪資 * 0.05);
                                            連續工作獎勵文字.text = "任職滿15日\n表現良好，老闆幫你調薪";
                                            連續工作獎勵.gameObject.SetActive(true);
                                            yield return new WaitForSeconds(2);
                                            連續工作獎勵.gameObject.SetActive(false);
                                        }
                                    }
                                    // At 25 days: a roll of 0–49 pays a bonus, 70–99 grants a
                                    // raise, and 50–69 gives nothing. Later days bring no more
                                    // rolls, because the counter is only compared for equality.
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
                                        else if (隨機獎勵 >= 70)
                                        {
                                            加薪 += (int)(薪資 * 0.05);
                                            連續工作獎勵文字.text = "任職滿25日\n表現良好，老闆幫你調薪";
                                            連續工作獎勵.gameObject.SetActive(true);
                                            yield return new WaitForSeconds(2);
                                            連續工作獎勵.gameObject.SetActive(false);
                                        }
                                    }
                                    // The step is marked done only after every reward panel has
                                    // closed, so the dice stays locked while they show.
                                    phase2 = true;

                                    for (int i = 0; i < is_added.Length; i++)
                                    {
                                        is_added[i] = false;
                                    }
                                }
                                else
                                {
                                    // Without enough stamina, phase2 stays false. The turn only
                                    // moves on when 體力不足按鈕確認 sets it. The leave day is
                                    // counted once, as the notice opens, and ends the work streak.
                                    if (!體力不足畫面.gameObject.activeSelf)
                                    {
                                        請假天數++;
                                    }
                                    連續上班天數 = 0;
                                    體力不足畫面.gameObject.SetActive(true);
                                }
                            }
                            else if (上課中 == true)
                            {
                                // If HP is too low for class, the tired notice is shown, and
                                // 體力不足按鈕確認 sets phase2 as on a work day.
                                if (HP > 上課消耗體力)
                                {
                                    執行工作文字.text = "上課學習一技之長...";
                                    執行工作.gameObject.SetActive(true);
                                    yield return new WaitForSeconds(2);

                                    // Each class day uses up one course day and costs stamina and
                                    // the fee. It adds 每回合增加能力 to each ability index, and the
                                    // settlement text reports no salary.
                                    上課天數--;
                                    HP -= 上課消耗體力;
                                    money -= 上課費用;
                                    工作課程確認文字.text = "賺取薪資　$0\n";
                                    for (int i = 0; i < ability.Length; i++)
                                    {
                                        ability[i].value += 每回合增加能力[i].value;
                                        if (每回合增加能力[i].value != 0 && is_added[i] == false)
                                        {
                                            工作課程確認文字.text += 每回合增加能力[i].name + "+" + 每回合增加能力[i].value + "　";
                                            Debug.Log(每回合增加能力[i].name + "+" + 每回合增加能力[i].value + "　");
                                            is_added[i] = true;
                                        }
                                    }
                                    執行工作.gameObject.SetActive(false);
                                    // Unlike the work branch, phase2 is set before the settlement
                                    // panel opens, and no wait follows.
                                    phase2 = true;
                                    工作課程結算.gameObject.SetActive(true);
                                    for (int i = 0; i < is_added.Length; i++)
                                    {
                                        is_added[i] = false;
                                    }
                                }
                                else
                                {
                                    體力不足畫面.gameObject.SetActive(true);
                                }
                            }
                            else
                            {
                                phase2 = true;
                            }
                        }
                        // The dice is usable between the work step and phase3, and is locked again
                        // once phase3 is set.
                        if (phase1 == true && phase2 == true)
                        {
                            骰子.interactable = true;
                        }
                        if (phase1 == true && phase2 == true && phase3 == true)
                        {
                            骰子.interactable = false;
                        }
                        if (phase1 == true && phase2 == true && phase3 == true && phase4 == false)
                        {
                            // The landing step waits until the dice click has finished and
                            // player_scrpit1 has a final_target, then acts on the tile's tag.
                            if (骰子.GetComponent<BtnOnclick>().is_click == false)
                            {
                                if(gameObject.GetComponent<player_scrpit1>().final_target != null)
                                {
                                    target = gameObject.GetComponent<player_scrpit1>().final_target;
                                    // An empty tile ends the step at once.
                                    if (target.tag == "空格")
                                    {
                                        phase4 = true;
                                    }
                                    if (target.tag == "打工")
                                    {
                                        // The part-time check lets HP equal to the cost through,
                                        // unlike the strict test on work days. The tired panel is
                                        // closed by 體力不足囉.
                                        if (HP < target.GetComponent<parttime_script>().扣除體力)
                                        {
                                            體力不足.gameObject.SetActive(true);

                                        }
                                        else
                                        {
                                            打工文字.text = target.GetComponent<parttime_script>().工作名稱 + "\n薪資$" + target.GetComponent<parttime_script>().基數 + " 體力-" + target.GetComponent<parttime_script>().扣除體力 + "\n年資累積:門市客服";
                                            應徵打工.gameObject.SetActive(true);
                                        }
                                    }
                                    if (target.tag == "正職")
                                    {
                                        // The seniority entry named by the company's 錄用加成 becomes
                                        // 專業年資, which is used in the hire chance and the offer
                                        // text.
                                        for (int i = 0; i < year.Length; i++)
                                        {
                                            if (year[i].name == target.GetComponent<company_script>().錄用加成)
                                            {
                                                專業年資 = year[i];
                                            }
                                        }
                                        // Job-fit index: the three abilities chosen by 錄用加成 weigh
                                        // 3, the other five weigh 2, and the total is divided by
                                        // 100. With all eight at 50, the total is 450 + 500 = 950,
                                        // giving 9.5, the same as the cap below. A category not
                                        // listed leaves the previous value.
                                        switch(target.GetComponent<company_script>().錄用加成)
                                        {
                                            case "門市客服":
                                                專業指數 = ((ability[0].value + ability[1].value + ability[4].value) * 3 + (ability[2].value + ability[3].value + ability[5].value+ ability[6].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "管理行政":
                                                專業指數 = ((ability[1].value + ability[3].value + ability[6].value) * 3 + (ability[2].value + ability[0].value + ability[5].value + ability[4].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "活動行銷":
                                                專業指數 = ((ability[0].value + ability[5].value + ability[7].value) * 3 + (ability[2].value + ability[3].value + ability[1].value + ability[6].value + ability[4].value) * 2) / 100;
                                                break;
                                            case "遊戲設計":
                                                專業指數 = ((ability[7].value + ability[3].value + ability[4].value) * 3 + (ability[2].value + ability[0].value + ability[5].value + ability[6].value + ability[1].value) * 2) / 100;
                                                break;
                                            case "文字":
                                                專業指數 = ((ability[0].value + ability[1].value + ability[4].value) * 3 + (ability[2].value + ability[3].value + ability[5].value + ability[6].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "交通運輸":
                                                專業指數 = ((ability[6].value + ability[2].value + ability[4].value) * 3 + (ability[0].value + ability[3].value + ability[5].value + ability[1].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "旅遊":
                                                專業指數 = ((ability[0].value + ability[1].value + ability[4].value) * 3 + (ability[2].value + ability[3].value + ability[5].value + ability[6].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "教育":
                                                專業指數 = ((ability[0].value + ability[1].value + ability[4].value) * 3 + (ability[2].value + ability[3].value + ability[5].value + ability[6].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "廠房作業":
                                                專業指數 = ((ability[0].value + ability[3].value + ability[6].value) * 3 + (ability[2].value + ability[1].value + ability[5].value + ability[4].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "軍警保全":
                                                專業指數 = ((ability[2].value + ability[1].value + ability[6].value) * 3 + (ability[0].value + ability[3].value + ability[5].value + ability[4].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "醫療":
                                                專業指數 = ((ability[3].value + ability[6].value + ability[4].value) * 3 + (ability[2].value + ability[0].value + ability[5].value + ability[1].value + ability[7].value) * 2) / 100;
                                                break;
                                            case "建築工地":
                                                專業指數 = ((ability[1].value + ability[2].value + ability[7].value) * 3 + (ability[3].value + ability[0].value + ability[5].value + ability[6].value + ability[4].value) * 2) / 100;
                                                break;

                                        }
                                        if(專業指數>9.5f)
                                        {
                                            專業指數 = 9.5f;
                                        }
                                        // The hire chance blends the two indexes 3:7, adds a tenth
                                        // of the seniority value, and divides by 4.5. For example,
                                        // general 2, fit 2 and seniority 0 give (6 + 14) / 10 = 2,
                                        // and 2 / 4.5 ≈ 0.44, shown as 40~70%.
                                        錄取率 = ((綜合指數 * 3 + 專業指數 * 7) / 10 + 專業年資.value/10) / 4.5f;
                                        if (錄取率 < 0.4f)
                                        {
                                            錄取率大小 = "<40%";
                                        }
                                        else if (錄取率 > 0.7f)
                                        {
                                            錄取率大小 = ">70%";
                                        }
                                        else
                                        {
                                            錄取率大小 = "40~70%";
                                        }
                                        // Every ability must reach the company's 錄用門檻 at the same
                                        // index. A single shortfall ends the step with no offer,
                                        // and the flag stays cleared until turn cleanup.
                                        for (int i = 0; i < ability.Length; i++)
                                        {
                                            if (ability[i].value < target.GetComponent<company_script>().錄用門檻[i].value)
                                            {
                                                可以應徵 = false;
                                                phase4 = true;
                                            }
                                        }
                                        if (可以應徵)
                                        {
                                            // The offer is not shown again for the job already
                                            // held, and that tile step ends. Clearing 可以應徵 stops the panel from reopening
                                            // each frame, and the flag only comes back in turn
                                            // cleanup.
                                            if(現職工作 != target.GetComponent<company_script>().工作名稱)
                                            {
                                                正職文字.text = target.GetComponent<company_script>().工作名稱 + "\n薪資$" + target.GetComponent<company_script>().基數 + "      　  　體力-" + target.GetComponent<company_script>().扣除體力 + "\n年資累積:"+ 專業年資.name + "  錄取率 " + 錄取率大小;
                                                應徵正職.gameObject.SetActive(true);
                                                可以應徵 = false;
                                            }
                                            else
                                            {
                                                phase4 = true;
                                            }
                                        }
                                    }
                                    // Course, event and shop tiles do not set phase4 in this
                                    // class, so the landing step repeats its checks each frame
                                    // until phase4 is set.
                                    if (target.tag == "課程" && target.GetComponent<train_class>().職訓 == true)
                                    {
                                        職訓面板.gameObject.SetActive(true);
                                    }
                                    else if (target.tag == "課程" && target.GetComponent<train_class>().創業 == true)
                                    {
                                        創業面板.gameObject.SetActive(true);
                                    }
                                    // The event tile is told that it fired and which player landed
                                    // on it.
                                    if (target.tag == "事件")
                                    {
                                        target.GetComponent<event_setting>().觸發 = true;
                                        target.GetComponent<event_setting>().player = gameObject;
                                    }
                                    // The shop object is looked up by name, and 買完了 limits the
                                    // signal to once per turn.
                                    if (target.tag == "商店"&&買完了==false)
                                    {
                                        GameObject.Find("卡片商店").GetComponent<Card_shop>().玩家踩到 = true;
                                        買完了 = true;
                                    }
                                }
                            }
                        }
                        // With all four steps done, the end notice shows for two seconds, then
                        // phase5 triggers the cleanup in the same pass.
                        if (phase1 == true && phase2 == true && phase3 == true && phase4 == true)
                        {
                            if (phase5 == false)
                            {

                                回合結束啦.gameObject.SetActive(true);
                                yield return new WaitForSeconds(2);
                                回合結束啦.gameObject.SetActive(false);
                                phase5 = true;
                            }
                        }
                        // Cleanup counts a jobless turn and resets every per-turn flag, including
                        // 可以應徵 and 買完了. It clears my_turn, sets Game_Manager's 回合 to 2, activates
                        // map entries 52 and 94, and advances the 失業給付 counter.
                        if (phase5 == true)
                        {
                            if (is_working == false)
                            {
                                無業次數 ++;
                            }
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
                            買完了 = false;
                            map_manager.GetComponent<MapByhand>().map[52].SetActive(true);
                            map_manager.GetComponent<MapByhand>().map[94].SetActive(true);
                            自己的UI.gameObject.SetActive(false);
                            GM.GetComponent<Game_Manager>().回合 = 2;
                            失業給付天數 ++;
                            工作課程確認文字.text = string.Empty;
                        }
                    }
                }
            }
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Has no body: the cost panel is shown and hidden by the coroutine's timers, so the click
    /// changes nothing.
    /// </summary>
    public void 扣錢囉()
    {
    }
    /// <summary>
    /// Has no body: the coroutine hides the debt notice after two seconds.
    /// </summary>
    public void 負債囉()
    {
    }
    /// <summary>
    /// Has no body, so the click changes no state.
    /// </summary>
    public void 破產囉()
    {
    }
    /// <summary>
    /// Has no body, and Start adds no listener for it.
    /// </summary>
    public void 能力增加囉()
    {

    }
    /// <summary>
    /// Accepts the part-time offer, taking stamina and pay from the tile and adding seniority and
    /// ability gains by index. The tile's 增加年資 and 增加能力 therefore need at least as many entries as
    /// year and ability. Clearing target and final_target stops the landing step from reopening the
    /// offer before phase4 ends it.
    /// </summary>
    public void 打工囉()
    {
        打工次數++;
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
        target = null;
        gameObject.GetComponent<player_scrpit1>().final_target = null;
        應徵打工.gameObject.SetActive(false);
        phase4 = true;
    }
    /// <summary>
    /// Declines the part-time offer and ends the landing step without changing any stats.
    /// </summary>
    public void 不打工囉()
    {

        應徵打工.gameObject.SetActive(false);
        target = null;
        gameObject.GetComponent<player_scrpit1>().final_target = null;
        phase4 = true;
    }
    /// <summary>
    /// Closes the part-time tired panel and ends the landing step, with no change to stamina or
    /// pay.
    /// </summary>
    public void 體力不足囉()
    {
        target = null;
        gameObject.GetComponent<player_scrpit1>().final_target = null;
        體力不足.gameObject.SetActive(false);
        phase4 = true;
    }
    /// <summary>
    /// Resets the turn flags as the coroutine's cleanup does, but leaves phase5, 買完了, the counters
    /// and Game_Manager untouched, and shows the dice button again.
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
    /// Swaps the offer panel for the confirmation panel. The roll happens only in 確認應徵囉.
    /// </summary>
    public void 應徵正職囉()
    {
        確認應徵嗎.gameObject.SetActive(true);
        應徵正職.gameObject.SetActive(false);
    }
    /// <summary>
    /// Rolls a float from 0 to 1, both ends included, against 錄取率, so a rate of 0.44 succeeds about
    /// 44% of the time and any rate of 1 or more always succeeds. On success it shows the current
    /// job, or 無 if there is none, next to the new one.
    /// </summary>
    public void 確認應徵囉()
    {
        if(錄取率 >= Random.Range(0.0f, 1.0f))
        {
            string 現職;
            if(現職工作 == null)
            {
                現職 = "無";
            }
            else
            {
                現職 = 現職工作;
            }
            錄取成功文字.text = "現職: " + 現職 + "\n新職: " + target.GetComponent<company_script>().工作名稱;
            錄取成功.gameObject.SetActive(true);
            確認應徵嗎.gameObject.SetActive(false);
        }
        else
        {
            錄取失敗.gameObject.SetActive(true);
            確認應徵嗎.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Takes the new job: the name, company, base salary and stamina cost come from target, and
    /// raises and the streak start at zero. The player's current tile is stored so Update can find
    /// the company each frame. Seniority values are kept.
    /// </summary>
    public void 錄取成功囉()
    {
        現職工作 = target.GetComponent<company_script>().工作名稱;
        現在的正職 = target;
        薪資 = target.GetComponent<company_script>().基數;
        加薪 = 0;
        連續上班天數 = 0;
        上班消耗體力 = target.GetComponent<company_script>().扣除體力;
        job_tileX = gameObject.GetComponent<player_scrpit1>().tileX;
        job_tile_Y = gameObject.GetComponent<player_scrpit1>().tileY;
        錄取成功.gameObject.SetActive(false);
        phase4 = true;
    }
    /// <summary>
    /// Closes the rejection panel and ends the landing step. The flag cleared when the offer opened
    /// stops it from appearing again this turn.
    /// </summary>
    public void 錄取失敗囉()
    {
        錄取失敗.gameObject.SetActive(false);
        phase4 = true;
    }
    /// <summary>
    /// Both return buttons use this handler, so it closes the offer panel and the confirmation
    /// panel, whichever is open.
    /// </summary>
    public void 不應徵囉()
    {
        phase4 = true;
        應徵正職.gameObject.SetActive(false);
        確認應徵嗎.gameObject.SetActive(false);
    }
    /// <summary>
    /// Only hides the settlement panel and sets no phase flag, so the turn does not wait on it.
    /// </summary>
    public void 工作結算()
    {
        工作課程結算.gameObject.SetActive(false);
    }
    /// <summary>
    /// Closes the too-tired notice from a work or class day and marks that step done, unlocking the
    /// dice with no pay, gains or stamina loss.
    /// </summary>
    public void 體力不足按鈕確認()
    {
        體力不足畫面.gameObject.SetActive(false);
        phase2 = true;
    }
    /// <summary>
    /// Waits a seconds and ends, so it delays only a coroutine that yields on it.
    /// </summary>
    IEnumerator wait(float a)
    {
        yield return new WaitForSeconds(a);
    }
}
