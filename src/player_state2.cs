/*
 * Runs one player's day-by-day turn in a Unity board game. Update recomputes derived stats every
 * frame, and the 回合動作 coroutine steps through four phase flags while it is this object's turn.
 * Phase 1 charges the daily cost and restores HP. Phase 2 runs a day of work or class. Phase 3
 * reacts to the tile named by player_scrpit1.final_target, and phase 4 resets the flags and
 * advances the day counters. Button handlers registered in Start move the flow along by setting
 * those flags, clearing the target or closing panels, so they and the coroutine share the phase
 * state and the target.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class player_state2 : MonoBehaviour {

    /// <summary>
    /// Parallel to ability by index: marks which abilities are already listed in the day's summary
    /// text, and is cleared after each work or class day.
    /// </summary>
    public bool[] is_added;
    public bool is_working;
    public bool 上課中;
    public bool 失業給付中;
    public int HP;
    public int 天數;
    /// <summary>
    /// Goes up by one at every day end in phase 4, working or not; Update shows 12 minus it and
    /// sets 失業給付中 while not working and it isn't exactly 12.
    /// </summary>
    public int 失業給付天數;
    public int daily_cost;
    public int money;
    public int 薪資;
    /// <summary>
    /// Raises won at this job, kept on top of the company tier that Update sets each frame.
    /// </summary>
    public int 加薪;
    /// <summary>
    /// Days spent in debt, raised by 負債囉 and reset to 0 by Update whenever money is zero or more;
    /// at seven or more the bankruptcy button appears, and 負債倒數 is 7 minus this.
    /// </summary>
    public int 負債回合數;
    public int 負債倒數;
    public int 上班消耗體力;
    public int 上課消耗體力;
    /// <summary>
    /// Work days in a row at the current job; the bonus checks look for exactly 7, 15 and 25, and a
    /// tired day or a new hire resets it.
    /// </summary>
    public int 連續上班天數;
    public int 請假天數;
    public int 上課天數;
    public int 上課費用;
    public float 錄取率;
    public float 綜合指數;
    public float 專業指數;
    public string 現職工作;
    public string 錄取率大小;
    public player_year[] year;    
    public player_year 專業年資;
    public player_ability[] ability;
    public player_ability[] 每回合增加能力;



    public bool my_turn = false;
    public bool 扣錢按過 = false;
    public bool 負債按過 = false;
    public bool 破產按過 = false;
    public bool 負債開啟 = false;
    public bool 已打工 = false;
    public bool 可以應徵 = true;

    //for control
    public bool phase1 = false;
    /// <summary>
    /// phase2 starts true, so the first turn skips the work or class step; phase 4 sets all four
    /// flags to false for later days.
    /// </summary>
    public bool phase2 = true;
    public bool phase3 = false;
    public bool phase4 = false;

    //button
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

    //text
    public Text 扣錢加體文字;
    public Text 負債文字;
    public Text 遊戲結束;
    public Text 失業給付文字;
    public Text 打工文字;
    public Text 正職文字;
    public Text 錄取成功文字;
    public Text 天數文字;

    //image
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

    //button_extend
    public Button 小提示確認;
    public Button 小提示返回;
    public Button 大提示確認;
    public Button 大提示返回;
    public Button 體力不足按鈕;

    //text_extend
    public Text 小提示文字;
    public Text 大提示標題;
    public Text 大提示文字;
    public Text 執行工作文字;
    public Text 工作課程確認文字;
    public Text 連續工作獎勵文字;


    //gameobject
    public GameObject 自己的UI;
    public GameObject 職訓局;
    public GameObject UI;
    public GameObject now_play;
    public GameObject 玩家1;
    public GameObject 玩家2;
    public GameObject NPC;
    public GameObject GM;
    /// <summary>
    /// The tile being handled in the tile step; 打工囉 and the hire handlers read it, so it must stay
    /// set until their panels close.
    /// </summary>
    GameObject target;
    /// <summary>
    /// Company object of the job held; Update reads its wage tiers and the work step reads its
    /// seniority and ability gains, so it stays null until a hire.
    /// </summary>
    GameObject 現在的正職;

    static Dictionary<string, int> ah;

    /// <summary>
    /// Starts the turn coroutine once for the object's lifetime and wires each button to its
    /// handler; the coroutine idles until my_turn is set and Game_Manager names this object.
    /// </summary>
    void Start () {
        StartCoroutine(回合動作());

        //for mouse click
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
    /// <summary>
    /// Runs every frame whatever the turn, so the clamps and derived values here hold between turns
    /// too. Order matters: the checks near the top read is_working as the previous frame left it,
    /// and is_working is settled last by the 薪資 != 0 test.
    /// </summary>
    private void Update()
    {
        //get
        now_play = GM.GetComponent<Game_Manager>().now_play;

        // A class ends when its days run out or a job is held; its fee and HP cost are zeroed so
        // the class step can't charge them.
        if(上課天數 == 0 || is_working)
        {
            上課中 = false;
            上課費用 = 0;
            上課消耗體力 = 0;
        }
       
        if(上課中)
        {
            is_working = false;
            薪資 = 0;
        }

        // 失業給付中 is only ever set to true here; nothing in this class sets it back to false.
        if(!is_working && 失業給付天數 != 12)
        {
            失業給付中 = true;
        }
        失業給付文字.text = (12 - 失業給付天數) + " / 12";
        
        // Seniority in the company's 增加年資 track picks the wage tier: under 10 uses 基數, 10 to 19
        // 年資10, 20 to 29 年資20, 30 and up 年資30, each plus 加薪. With 15 years and 加薪 100, 薪資 is 年資10
        // + 100. This overwrites 薪資 on every frame while a job is held.
        if(現在的正職 != null)
        {
            for(int j=0;j<year.Length;j++)
            {
                if(現在的正職.GetComponent<company_script>().增加年資.name==year[j].name)
                {
                    if(year[j].value < 10)
                    {
                        薪資 = 現在的正職.GetComponent<company_script>().基數 + 加薪;
                    }
                    else if(year[j].value >= 0 && year[j].value < 20)
                    {
                        薪資 = 現在的正職.GetComponent<company_script>().年資10 + 加薪;
                    }
                    else if (year[j].value >= 20 && year[j].value < 30)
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

        天數文字.text = "Day" + " " + 天數;

        // Overridden below by the 薪資 != 0 test, which decides is_working for the rest of the frame
        // and for the coroutine.
        if (現職工作 != null) {
            is_working = true; 
        }
        else
        {
            is_working = false;
        }

        // Overall index: the eight abilities summed and divided by 50, capped at 8; with each
        // ability clamped to 50 the sum tops out at 400, which gives exactly 8.
        綜合指數 = (ability[0].value+ ability[1].value+ ability[2].value+ ability[3].value+ ability[4].value+ ability[5].value+ ability[6].value+ ability[7].value) / 50;
        if(綜合指數 > 8)
        {
            綜合指數 = 8;
        }
        負債倒數 = 7 - 負債回合數;

        if (薪資 != 0) {
            is_working = true;
        }
        else
        {
            is_working = false;
        }

        // HP and abilities are clamped to 50 only in Update, so increases made elsewhere can stand
        // above 50 until the next frame's clamp.
        if (HP >50)
        {
            HP = 50;
        }
        // Any frame with money at zero or more wipes the debt count, so bankruptcy needs seven
        // recorded debt days with no recovery in between.
        if (money >= 0)
        {
            負債回合數 = 0;
        }

        //daily cost
        if (is_working)
        {
            // Daily cost is 15% of the wage, truncated, with a floor of 200: a wage of 2000 costs
            // 300, while 1000 gives 150 and is raised to 200.
            daily_cost = (int)(薪資 * 0.15f);
            if(daily_cost < 200)
            {
                daily_cost = 200;
            }
        }
        else
        {
            daily_cost = 200;
        }

        for(int i=0;i < ability.Length;i++)
        {
            if(ability[i].value > 50)
            {
                ability[i].value = 50;
            }
        }

        
    }

    /// <summary>
    /// Loops once per frame for the object's life. Each phase block checks its own flags, so a pass
    /// that finds nothing to do just waits for a click or a flag change. Waits inside a block hold
    /// the whole loop, so later phases can't start until that block finishes.
    /// </summary>
    IEnumerator 回合動作()
    {
        while (true)
        {
            // now_play is refreshed each frame by Update from Game_Manager; my_turn is set from
            // outside this class and cleared by 回合結束囉.
            if (my_turn && now_play == this.gameObject)
            {
                自己的UI.gameObject.SetActive(true);

                //phase1
                if (!扣錢按過&&!phase1)
                {
                    扣錢加體文字.text = "今日開銷" + " " + "-" + daily_cost + "\n" + "回復體力" + " " + "5";
                    yield return new WaitForSeconds(2f);
                    扣錢加體.gameObject.SetActive(true);
                    yield return new WaitForSeconds(2f);
                    // Unclicked, the notice pays the day's cost itself as it closes.
                    if (!扣錢按過)
                    {
                        扣錢囉();
                    }
                    扣錢加體.gameObject.SetActive(false);
                    phase1 = true;
                }
               

                // Debt is only examined once 負債開啟 is set by a first payment. The notice shows once
                // a day: 負債按過 is set before the wait so later passes skip it until phase 4 clears
                // it.
                if (money < 0 && 負債開啟)
                {
                    // The bankruptcy branch has no flag of its own, so it runs again on each pass
                    // while the condition holds.
                    if (負債回合數 >= 7)
                    {
                        yield return new WaitForSeconds(1f);
                        破產.gameObject.SetActive(true);
                    }
                    else if (負債回合數 < 7 && !負債按過 && 扣錢按過)
                    {
                        負債按過 = true;
                        // Prints the count after 負債囉 adds this day: at 負債回合數 2 the countdown is 5
                        // and the text says 4.
                        負債文字.text = "您的戶頭存款已透支" + "。"+"\n" + "快想辦法開源節流吧！" + "\n"+"負債倒數" +" " + (負債倒數 - 1) +" "+"回合";
                        yield return new WaitForSeconds(1f);
                        負債.gameObject.SetActive(true);
                    }
                }

                //phase2
                if (phase1 && !phase2)
                {
                    if (is_working)
                    {
                        // Work needs strictly more HP than it costs: with a cost of 10, HP 10 is
                        // too little.
                        if (HP > 上班消耗體力)
                        {
                            執行工作文字.text = "為了生活努力工作...";
                            執行工作.gameObject.SetActive(true);
                            yield return new WaitForSeconds(2f);
                            // The wage paid is the tier Update computed from seniority before this
                            // day's increment.
                            money += 薪資;
                            工作課程確認文字.text = "賺取薪資" + "\u3000$" + 薪資.ToString("N0") + "\n";


                            // Only the track named by the company's 增加年資 gains a year; Update's
                            // tier moves once it reaches 10, 20 or 30.
                            for (int i = 0; i < year.Length; i++)
                            {
                                if(現在的正職.GetComponent<company_script>().增加年資.name==year[i].name)
                                {
                                    year[i].value += 1;
                                }
                            }

                            // 增加能力 is indexed in parallel with ability; each value is added and
                            // each non-zero gain is appended to the summary.
                            for(int i = 0;i<ability.Length; i++)
                            {
                                ability[i].value += 現在的正職.GetComponent<company_script>().增加能力[i].value;
                                if(現在的正職.GetComponent<company_script>().增加能力[i].value != 0 && !is_added[i])
                                {
                                    工作課程確認文字.text += 現在的正職.GetComponent<company_script>().增加能力[i].name + "+" + 現在的正職.GetComponent<company_script>().增加能力[i].value + "\u3000";
                                    is_added[i] = true;
                                }
                                
                                
                            }

                            HP -= 上班消耗體力;

                            連續上班天數 += 1;
                            執行工作.gameObject.SetActive(false);
                                工作課程結算.gameObject.SetActive(true);
                            yield return new WaitForSeconds(1f);


                            // Rewards fire only on the exact streak day. Random.Range(0, 100)
                            // gives 0 to 99, so at 7 days 85% pay one extra wage, 10% nothing and
                            // 5% a raise.
                            if(連續上班天數==7)
                            {
                                
                                int 隨機獎勵 = Random.Range(0, 100);
                                if(隨機獎勵<85)
                                {
                                    money = money + 薪資;
                                    連續工作獎勵文字.text = "任職滿7日" + "\n" + "老闆發給獎金" +"$" +薪資;
                                    連續工作獎勵.gameObject.SetActive(true);
                                    yield return new WaitForSeconds(2f);
                                    連續工作獎勵.gameObject.SetActive(false);
                                }
                                else if( 隨機獎勵>=85 && 隨機獎勵<95)
                                {

                                }
                                else if(隨機獎勵>=95)
                                {
                                        // The raise truncates, so 1999 becomes 2098. It is kept in
                                        // 加薪, which Update adds to the company's seniority wage.
                                        加薪 += (int)(薪資 * 0.05);
                                        連續工作獎勵文字.text = "任職滿7日" + "\n" + "表現良好" + "，" + "老闆幫你調薪";
                                        連續工作獎勵.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(2f);
                                        連續工作獎勵.gameObject.SetActive(false);
                                }
                            }

                            // At 15 days it is 70% bonus, 20% nothing and 10% raise. 薪資 already
                            // includes earlier raises, so raises compound: a 2000 wage raised to
                            // 2100 at day 7 gains a further 105 here.
                            if (連續上班天數 == 15)
                            {
                                int 隨機獎勵 = Random.Range(0, 100);
                                if (隨機獎勵 < 70)
                                {

                                    money = money + 薪資;
                                    連續工作獎勵文字.text = "任職滿15日" + "\n" + "老闆發給獎金" + "$" + 薪資;
                                    連續工作獎勵.gameObject.SetActive(true);
                                    yield return new WaitForSeconds(2f);
                                    連續工作獎勵.gameObject.SetActive(false);
                                }
                                else if (隨機獎勵>=70 && 隨機獎勵<90)
                                {

                                }
                                else if (隨機獎勵>=90)
                                {

                                        加薪 += (int)(薪資 * 0.05);
                                        連續工作獎勵文字.text = "任職滿15日" + "\n" + "表現良好" + "，" + "老闆幫你調薪";
                                        連續工作獎勵.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(2f);
                                        連續工作獎勵.gameObject.SetActive(false);

                                }
                            }

                            // At 25 days it is 50% bonus, 20% nothing and 30% raise; the streak
                            // keeps counting past 25 with no further checks.
                            if (連續上班天數 == 25)
                            {
                                int 隨機獎勵 = Random.Range(0, 100);
                                if (隨機獎勵 < 50)
                                {
                                    money = money + 薪資;
                                    連續工作獎勵文字.text = "任職滿25日" + "\n" + "老闆發給獎金" + "$" + 薪資;
                                    連續工作獎勵.gameObject.SetActive(true);
                                    yield return new WaitForSeconds(2f);
                                    連續工作獎勵.gameObject.SetActive(false);
                                }
                                else if(隨機獎勵 >= 50 && 隨機獎勵 < 70)
                                {

                                }
                                else if (隨機獎勵 >= 70)
                                {
                                        加薪 += (int)(薪資 * 0.05);
                                        連續工作獎勵文字.text = "任職滿25日" + "\n" + "表現良好" + "，" + "老闆幫你調薪";
                                        連續工作獎勵.gameObject.SetActive(true);
                                        yield return new WaitForSeconds(2f);
                                        連續工作獎勵.gameObject.SetActive(false);

                                }
                            }

                            // Set only after the bonus notices, so the tile step waits for them to
                            // finish.
                            phase2 = true;

                            for(int i=0;i<is_added.Length;i++)
                            {
                                is_added[i] = false;
                            }

                        }
                        else
                        {
                            // The leave day is counted once, as the notice opens, and ends the
                            // work streak.
                            if (!體力不足畫面.gameObject.activeSelf)
                            {
                                請假天數 += 1;
                            }
                            連續上班天數 = 0;
                            體力不足畫面.gameObject.SetActive(true);
                        }
                    }
                    else if (上課中)
                    {
                        // Same strict HP rule as work; failing it shows the tired notice, whose
                        // button sets phase2.
                        if (HP > 上課消耗體力)
                        {
                            執行工作文字.text = "上課學習一技之長...";
                            執行工作.gameObject.SetActive(true);
                            yield return new WaitForSeconds(2f);
                            // Each class day uses up one of 上課天數; when it reaches 0 Update ends
                            // the class and zeroes its fee and HP cost.
                            上課天數 -= 1;
                            HP -= 上課消耗體力;
                            // The fee is taken with no balance check; a negative result is picked
                            // up by the debt branch on later passes.
                            money -= 上課費用;
                            工作課程確認文字.text = "賺取薪資" + "\u3000$" + 0 + "\n";

                            for (int i = 0; i < ability.Length; i++)
                            {
                                ability[i].value += 每回合增加能力[i].value;
                                if (每回合增加能力[i].value != 0 && !is_added[i])
                                {
                                    工作課程確認文字.text += 每回合增加能力[i].name + "+" + 每回合增加能力[i].value + "\u3000";
                                    Debug.Log(每回合增加能力[i].name + "+" + 每回合增加能力[i].value + "\u3000");
                                    is_added[i] = true;
                                }
                                
                            }
                                執行工作.gameObject.SetActive(false);
                            // Unlike work, the class step sets phase2 before showing the summary
                            // and doesn't wait after it.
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
                        // Neither working nor in class, so the day has no step 2.
                        phase2 = true;
                    }
                }


               
                //phasemove
                if (phase1 && phase2 && phase3 && !phase4 && !骰子.GetComponent<BtnOnclick>().is_click && this.gameObject.GetComponent<player_scrpit1>().final_target != null)
                {
                    target = this.gameObject.GetComponent<player_scrpit1>().final_target;

                    //phase3
                    if (target.tag == "空格")
                    {
                        phase4 = true;
                    }
                    // Part-time work allows HP equal to its cost, unlike the strict test for a
                    // full-time day.
                    if(target.tag == "打工")
                    {
                        if (HP < target.GetComponent<parttime_script>().扣除體力)
                        {
                            體力不足.gameObject.SetActive(true);
                        }
                        else
                        {
                            打工文字.text = target.GetComponent<parttime_script>().工作名稱 + "\n" + "薪資$" + target.GetComponent<parttime_script>().基數
                                 + " " + "體力-" + target.GetComponent<parttime_script>().扣除體力 + "\n" + "年資累積" + ":" + "門市客服";

                            應徵打工.gameObject.SetActive(true);
                        }

                    }

                    if (target.tag == "正職")
                    {
                        
                        

                        // The track matching the company's 錄用加成 is the one that counts toward
                        // hiring; if none matches, 專業年資 keeps its previous entry.
                        for (int i = 0; i < year.Length; i++)
                        {
                            if (year[i].name == target.GetComponent<company_script>().錄用加成)
                            {
                                專業年資 = year[i];
                            }
                        }
                        // Each field weighs its three key abilities ×3 and the other five ×2, then
                        // divides by 100; with all eight at 50 the weighted total is 950. A 錄用加成
                        // with no case leaves 專業指數 from the previous job tile.
                        switch (target.GetComponent<company_script>().錄用加成)
                        {
                            case "門市客服": 專業指數 = ((ability[0].value + ability[1].value + ability[4].value)*3 + (ability[2].value + ability[3].value + ability[5].value + ability[6].value + ability[7].value)*2) / 100;  break;
                            case "管理行政": 專業指數 = ((ability[1].value + ability[3].value + ability[6].value)*3+(ability[2].value + ability[0].value + ability[5].value + ability[4].value + ability[7].value)*2) / 100;  break;
                            case "活動行銷": 專業指數 = ((ability[0].value + ability[5].value + ability[7].value)*3+(ability[2].value + ability[3].value + ability[1].value + ability[6].value + ability[4].value)*2) / 100;  break;
                            case "遊戲設計": 專業指數 = ((ability[7].value + ability[3].value + ability[4].value)*3+(ability[2].value + ability[0].value + ability[5].value + ability[6].value + ability[1].value)*2) / 100;  break;
                            case "文字": 專業指數 = ((ability[0].value + ability[1].value + ability[4].value)*3+(ability[2].value + ability[3].value + ability[5].value + ability[6].value + ability[7].value)*2) / 100;  break;
                            case "交通運輸": 專業指數 = ((ability[6].value + ability[2].value + ability[4].value)*3+(ability[0].value + ability[3].value + ability[5].value + ability[1].value + ability[7].value)*2) / 100;  break;
                            case "旅遊": 專業指數 = ((ability[0].value + ability[1].value + ability[4].value)*3+(ability[2].value + ability[3].value + ability[5].value + ability[6].value + ability[7].value)*2) / 100;  break;
                            case "教育": 專業指數 = ((ability[0].value + ability[1].value + ability[4].value)*3+(ability[2].value + ability[3].value + ability[5].value + ability[6].value + ability[7].value)*2) / 100;  break;
                            case "廠房作業": 專業指數 = ((ability[0].value + ability[3].value + ability[6].value)*3+(ability[2].value + ability[1].value + ability[5].value + ability[4].value + ability[7].value)*2) / 100;  break;
                            case "軍警保全": 專業指數 = ((ability[2].value + ability[1].value + ability[6].value)*3+(ability[0].value + ability[3].value + ability[5].value + ability[4].value + ability[7].value)*2) / 100;  break;
                            case "醫療": 專業指數 = ((ability[3].value + ability[6].value + ability[4].value)*3+(ability[2].value + ability[0].value + ability[5].value + ability[1].value + ability[7].value)*2) / 100;  break;
                            case "建築工地": 專業指數 = ((ability[1].value + ability[2].value + ability[7].value)*3+(ability[3].value + ability[0].value + ability[5].value + ability[6].value + ability[4].value)*2) / 100;  break;
                        }


                        if (專業指數 > 9.5f)
                        {
                            專業指數 = 9.5f;
                        }
                        // 30% overall index and 70% field index, plus a tenth of seniority in
                        // whole steps because value is an int (9 years adds 0, 10 adds 1), all
                        // over 4.5. With 綜合指數 2, 專業指數 2 and 0 years: (6 + 14) / 10 = 2, and 2 /
                        // 4.5 ≈ 0.44, shown as 40~70%.
                        錄取率 = ((綜合指數*3 + 專業指數*7) /10 + 專業年資.value/10) / 4.5f;
                        if (錄取率 < 0.4f)
                        {
                            錄取率大小 = "<40%";
                        }
                        else if ( 錄取率 > 0.7f)
                        {
                            錄取率大小 = ">70%";
                        }
                        else
                        {
                            錄取率大小 = "40~70%";
                        }

                        // Any ability below the company's threshold at the same index rules the
                        // job out and ends the tile step without a panel.
                        for (int i = 0; i < ability.Length;i++)
                        {
                            if(ability[i].value < target.GetComponent<company_script>().錄用門檻[i].value)
                            {
                                可以應徵 = false;
                                phase4 = true;
                            }
                        }

                        // Applying for the job already held is skipped and ends the tile step.
                        // 可以應徵 is cleared so the panel isn't rebuilt on later frames.
                        if (可以應徵&&現職工作!=target.GetComponent<company_script>().工作名稱)
                        {
                            正職文字.text = target.GetComponent<company_script>().工作名稱 + "\n" +"薪資$" + target.GetComponent<company_script>().基數
                                 + "      " + "\u3000  \u3000" + "體力-" + target.GetComponent<company_script>().扣除體力 + "\n" + "年資累積" + ":";

                            正職文字.text += 專業年資.name + "  " + "錄取率" +" ";
                            正職文字.text += 錄取率大小;

                            應徵正職.gameObject.SetActive(true);
                            可以應徵 = false;
                        }
                        else if (可以應徵)
                        {
                            phase4 = true;
                        }


                        }


                    // Course tiles only open a panel; this block sets no phase flag.
                    if (target.tag == "課程")
                    {
                        if(target.GetComponent<train_class>().職訓 == true)
                        {
                            
                            職訓面板.gameObject.SetActive(true);
                        }
                        else if(target.GetComponent<train_class>().創業 == true)
                        {
                            創業面板.gameObject.SetActive(true);
                        }


                    }
                    // Hands this player to the event tile and flags it to fire; phase4 is not set
                    // here.
                    if (target.tag == "事件")
                    {
                        target.GetComponent<event_setting>().觸發 = true;
                        target.GetComponent<event_setting>().player = this.gameObject;
                    }

                    }
                //phase4
                if (phase1 && phase2 && phase3 && phase4)
                {
                    已打工 = false;
                    負債按過 = false;
                    扣錢按過 = false;
                    可以應徵 = true;
                    phase1 = false;
                    phase2 = false;
                    phase3 = false;
                    phase4 = false;
                    天數 += 1;
                    失業給付天數 += 1;
                    工作課程確認文字.text = string.Empty;



                }
            }
                
            // Yields once per pass so the loop never runs twice within a frame.
            yield return new WaitForEndOfFrame();
        }
        
    }


    /// <summary>
    /// Restores 5 HP, which Update caps at 50, and pays daily_cost with no balance check. 負債開啟 arms
    /// the debt branch, so debt is only examined after a first payment.
    /// </summary>
    public void 扣錢囉()
    {
        HP += 5;
        money -= daily_cost;
        扣錢按過 = true;
        扣錢加體.gameObject.SetActive(false);

        負債開啟 = true;

        phase1 = true;
    }

    /// <summary>
    /// Records one more day in debt; Update turns it into 負債倒數 and zeroes it once money recovers.
    /// </summary>
    public void 負債囉()
    {
        負債按過 = true;
        負債回合數 += 1;

        負債.gameObject.SetActive(false);
    }

    public void 破產囉()
    {

    }

    public void 能力增加囉()
    {

    }
    /// <summary>
    /// Index i of the job's 增加年資 and 增加能力 goes to year[i] and ability[i], so those arrays need at
    /// least as many entries as the player's. Clearing final_target keeps the tile step from
    /// reopening the panel, and phase4 ends the day.
    /// </summary>
    public void 打工囉()
    {
        HP -= target.GetComponent<parttime_script>().扣除體力;
        money += target.GetComponent<parttime_script>().基數;
        for(int i=0; i< year.Length;i++)
        {
            year[i].value += target.GetComponent<parttime_script>().增加年資[i].value;
        }
        
        for (int i = 0; i < ability.Length; i++)
        {                   
            ability[i].value += target.GetComponent<parttime_script>().增加能力[i].value;
        }

        target = null;
        this.gameObject.GetComponent<player_scrpit1>().final_target = null;
        this.應徵打工.gameObject.SetActive(false);
        this.phase4 = true;
    }
    /// <summary>
    /// Declining also clears final_target, so the offer isn't rebuilt before phase4 ends the day.
    /// </summary>
    public void 不打工囉()
    {
         this.應徵打工.gameObject.SetActive(false);
        target = null;
        this.gameObject.GetComponent<player_scrpit1>().final_target = null;
        this.phase4 = true;
    }

    /// <summary>
    /// Closes the too-tired notice of a part-time tile and ends the day with no work done.
    /// </summary>
    public void 體力不足囉()
    {
        target = null;
        this.gameObject.GetComponent<player_scrpit1>().final_target = null;
        this.體力不足.gameObject.SetActive(false);
        this.phase4 = true;
    }

    /// <summary>
    /// Clears my_turn so the coroutine idles, resets the day flags as phase 4 does but without
    /// advancing the day, and shows the dice again.
    /// </summary>
    public void 回合結束囉()
    {
        this.my_turn = false;
        this.已打工 = false;
        this.負債按過 = false;
        this.扣錢按過 = false;
        this.phase1 = false;
        this.phase2 = false;
        this.phase3 = false;
        this.phase4 = false;
        this.可以應徵 = true;

        回合結束.gameObject.SetActive(false);
        骰子.gameObject.SetActive(true);
    }

    public void 應徵正職囉()
    {
        確認應徵嗎.gameObject.SetActive(true);
        應徵正職.gameObject.SetActive(false);
    }

    /// <summary>
    /// Random.Range(0f, 1f) can return either end of the range. A 錄取率 of 0.44 hires on draws up to
    /// 0.44, and any 錄取率 of 1 or more always hires. The result panel shows the old job next to the
    /// new one.
    /// </summary>
    public void 確認應徵囉()
    {
       
        float random = Random.Range(0f,1f);
        if(錄取率 >= random)
        {
            if (現職工作 == null)
            {
                錄取成功文字.text = "現職: 無" + "\n" + "新職: " + target.GetComponent<company_script>().工作名稱;
            }
            else 
            {
                錄取成功文字.text = "現職: " + 現職工作 + "\n" + "新職: " + target.GetComponent<company_script>().工作名稱;

            }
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
    /// Base wage and HP cost come from the company, and raises and the streak restart at 0. From
    /// the next frame, Update replaces 薪資 with the tier matching the seniority held.
    /// </summary>
    public void 錄取成功囉()
    {
      
        現職工作 = target.GetComponent<company_script>().工作名稱;
        現在的正職 = target;
        薪資 = target.GetComponent<company_script>().基數;
        加薪 = 0;
        連續上班天數 = 0;
        上班消耗體力 = target.GetComponent<company_script>().扣除體力;

        錄取成功.gameObject.SetActive(false);
        phase4 = true;
    }

    public void 錄取失敗囉()
    {
        錄取失敗.gameObject.SetActive(false);
        phase4 = true;
    }

    /// <summary>
    /// Closes both apply panels, whichever is open, and ends the tile step.
    /// </summary>
    public void 不應徵囉()
    {
        phase4 = true;
        應徵正職.gameObject.SetActive(false);
        確認應徵嗎.gameObject.SetActive(false);
    }
    /// <summary>
    /// Only closes the summary; the work or class step has already set the phase flags.
    /// </summary>
    public void 工作結算()
    {
        工作課程結算.gameObject.SetActive(false);
    }

    /// <summary>
    /// Tired notice of the work or class step: closing it completes step 2 with nothing earned and
    /// lets the tile step run.
    /// </summary>
    public void 體力不足按鈕確認()
    {
        體力不足畫面.gameObject.SetActive(false);
        phase2 = true;
    }

    IEnumerator wait(float a)
    {
        yield return new WaitForSeconds(a);
    }
}

/// <summary>
/// Serializable so Unity shows and saves the seniority list in the Inspector; name is matched
/// against company fields such as 增加年資 and 錄用加成.
/// </summary>
[System.Serializable]
public class player_year
{
    public string name;
    public int value;
}
