/*
 * Runs a computer-controlled turn as a coroutine that checks its state every frame and moves
 * through four boolean phases while my_turn is true. Phase 0 shows a random entry from 就業提醒文字串.
 * Phase 1 pays 300 to each player whose is_working is false. In phase 2, auto_dice stays raised
 * until other code sets phase2. Phase 3 pays a random bonus to a player whose final_target matches
 * this object's, if there is one. The turn then ends by advancing the Game_Manager 天數 counter,
 * clearing every phase flag and my_turn, and setting 回合. Each phase flag is set only after that
 * step's waits finish.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class npc_script : MonoBehaviour
{
    /// <summary>
    /// 玩家1 must carry player_state and player_scrpit1, 玩家2 must carry player_state1 and
    /// player_scrpit1, and GM must carry Game_Manager; the coroutine looks these up with
    /// GetComponent on every use.
    /// </summary>
    public GameObject   玩家1,玩家2,自己的UI,GM;
    /// <summary>
    /// The phases run in order 0 to 3; phase2 is never set in this class, so the turn waits at the
    /// dice step until another script sets it.
    /// </summary>
    public bool phase0 =false,phase1 = false,phase2 = false,phase3 = false;

    /// <summary>
    /// 給錢_L and 給錢_K stop 玩家1 and 玩家2 from being paid twice in the 300 payout; they are cleared
    /// right after the payout notice.
    /// </summary>
    public bool my_turn=false,auto_dice=false,給錢_L=false,給錢_K=false;
    public Image 就業提醒,給錢提醒1,給錢2,回合結束;
    public Text 就業提醒1_文字,給錢2_文字;
    /// <summary>
    /// Start fills indices 0 to 47, which matches the exclusive upper bound of Random.Range(0,48),
    /// so every drawable index has text.
    /// </summary>
    public string [] 就業提醒文字串 = new string [48];
    // Use this for initialization
    void Start()
    {
        // The coroutine runs for the lifetime of this component and does nothing until my_turn
        // becomes true.
        StartCoroutine(回合動作());
        就業提醒文字串[0]="找工作、找人才，請找【臺南市政府勞工局職訓就服中心】電話：06-6330820";
        就業提醒文字串[1]="【台灣就業通】整合就業服務、職業訓練、創業、促進身心障礙與特定對象就業等政府資源，為勞動部全方位服務平台。趕快上網搜尋關鍵字「台灣就業通」，並加入會員吧！";
        就業提醒文字串[2]="【深度就業諮詢】透過與專業就業諮詢師晤談，提供適當建議，協助您釐清職涯方向與職場適應問題。欲知詳情或預約請洽各就業服務台。";
        就業提醒文字串[3]="勞工局活化閒置空間南瀛綠都心打造青年創業夢公園的【台南青創基地】，提供文創、農創、藝術創業等共同工作空間，並提供多項輔導課程及政府資源推介。電話：06-6321859";
        就業提醒文字串[4]="【永華就服台】位於臺南市安平區永華路2段6號（永華市政中心8樓）；提供安平、東區、南區、中西區民眾求職求才服務。電話：06-2930785";
        就業提醒文字串[5]="【官田就服台】位於臺南市官田區二鎮里工業路21號1樓；提供官田、六甲、下營、柳營、鹽水、新營、後壁、東山、白河區民眾求職求才服務。電話：06-6990302";
        就業提醒文字串[6]="【歸仁就服台】位於臺南市歸仁區中山路一段568-1號；提供永康、仁德、歸仁、關廟、龍崎、新北、左鎮、玉井、南化、楠西民眾求職求才服務。電話：06-3300948";
        就業提醒文字串[7]="【新市就服台】位於臺南市新市區新市里中興街12號（新市區公所3樓）；提供新市、善化、山上、大內區民眾求職求才服務。電話：06-5892322";
        就業提醒文字串[8]="【樹谷就服台】位於臺南市新市區中心路8號（樹谷園區服務中心1樓）；提供樹谷工業園區、安定區民眾求職求才服務。電話：06-5895432";
        就業提醒文字串[9]="【佳里就服台】位於臺南市佳里區中山路417號（佳里地政事務所1樓）；提供佳里、七股、西港、麻豆、將軍、學甲、北門區民眾求職求才服務。電話：06-5895432";
        就業提醒文字串[10]="【台南科技工業區駐點服務台】位於臺南市安南區科技5路600號（科技工業區服務中心1樓）；提供北區、安南區、台南科工區、和順、總頭寮民眾求職求才服務。電話：06-3840346";
        就業提醒文字串[11]="【和順總頭寮工業區駐點服務】位於臺南市安南區安和路二段98號（東陽實業）；提供和順、總頭寮工業區民眾求職求才服務。電話：06-3563883";
        就業提醒文字串[12]="【面試準備小叮嚀】前往面試前，做好以下五件事：「養足精神」、「儀容整潔」、「及早島達」、「安靜等候」、「請勿吸菸」，讓您第一印象大加分喔！";
        就業提醒文字串[13]="【面試禁忌小叮嚀】前往面試時，切勿犯以下五個錯：「遲到」、「穿著不妥」、「親友陪同」、「態度輕蔑」、「四處張望」，免得第一印象就大扣分喔！";
        就業提醒文字串[14]="【面試舉止小叮嚀】面試時，切記以下注意事項：「等對方邀請才就坐」、「保持眼神專注」、「避免太多小動作」、「保持微笑」、「禮貌用語掛嘴上」，讓您面試過程大順利！";
        就業提醒文字串[15]="【面試舉止大禁忌】自我介紹太草率、使用艱澀難懂的用語或外語、迫不急待詢問待遇、過度自信吹牛、答非所問、無言以對、談論政治或時事";
        就業提醒文字串[16]="【面試舉止大禁忌】生涯規劃與企業期望不符、抨擊師長或前主管、批評應試公司制度或福利、抨擊前公司、忘記面試需攜帶的物品或作品、肢體語言過多、坐姿不妥";
        就業提醒文字串[17]="【面試加權小提示】面試時宜讓主試者控制或更換主題，不要搶話或插話。";
        就業提醒文字串[18]="【面試加權小提示】面試時原則上只提供本身長處與優點，除非主試者提問，否則切勿主動暴露或告知缺點。";
        就業提醒文字串[19]="【面試加權小提示】面試時言語表達要充滿自信心與對工作的興趣，表達意見應清楚。";
        就業提醒文字串[20]="【面試加權小提示】面試時對主試者的問題要肯定正確且從容不迫的回答。";
        就業提醒文字串[21]="【面試加權小提示】面試時對於不瞭解的事情，可以提出問題請教，不要逞強。";
        就業提醒文字串[22]="【面試加權小提示】面試時使用坦誠的語言，平順的聲調和聲量。並要懂得適時說些客套話。";
        就業提醒文字串[23]="【面試加權小提示】面試時注意主試者的身體語言，懂得察言觀色。";
        就業提醒文字串[24]="【面試加權小提示】面試談話時要認真聆聽對方說話，並將眼光注視對方。";
        就業提醒文字串[25]="【面試加權小提示】面試時要適度自我推銷。";
        就業提醒文字串[26]="【面試加權小提示】面試時詢問主試者對你的建議，以便日後改進。";
        就業提醒文字串[27]="【面試後的表現】面試後可寫封感謝信給主試者，加深其印象。";
        就業提醒文字串[28]="【面試後的表現】面試一週後，可主動去電重申自己對該職務的期望，並暸解甄選進度，增加主試者好感。";
        就業提醒文字串[29]="【面試後的表現】若得悉未被錄取時，不要自怨自艾，應勇於致電請教未錄取原因，作為改進依據。";
        就業提醒文字串[30]="【求職防騙小撇步】拒繳不明用途費用、拒絕違法經營公司、拒購公司產品、勿食不明飲食、不應公司要求辦理信用卡、觀察公司營運狀況。";
        就業提醒文字串[31]="【求職防騙小撇步】不簽用途不明契約、不隨意答應公務外要求、重要證件不離身、留意職缺廣告內容、不單獨前往面試或告知親友面試地點。";
        就業提醒文字串[32]="【求職陷阱大觀園】雇主以保證金等名目要求在就業前就預繳不明用途費用。";
        就業提醒文字串[33]="【求職陷阱大觀園】雇主以公司仍在早創階段等原因要求提供人頭。";
        就業提醒文字串[34]="【求職陷阱大觀園】以增加公司認同感為理由，要求員工購買公司商品。";
        就業提醒文字串[35]="【求職陷阱大觀園】雇主提供食物或飲料時，勿輕易食用。";
        就業提醒文字串[36]="【求職陷阱大觀園】雇主以薪水匯款等理由要求辦理信用卡，並表示此為錄用條件時，多有問題。";
        就業提醒文字串[37]="【求職陷阱大觀園】前往面試前應多查詢、確認應試公司資料、營利目的、設立正當性。";
        就業提醒文字串[38]="【求職陷阱大觀園】宜由親友陪伴前往面試、或告知親友面試地點。";
        就業提醒文字串[39]="【求職陷阱大觀園】瀏覽求職資訊時，勿只關注職缺廣告標題；應詳細閱讀職缺資訊內容。";
        就業提醒文字串[40]="【求職陷阱大觀園】切勿未經審慎考慮，就將重要證件交由公司代管。";
        就業提醒文字串[41]="【求職陷阱大觀園】切勿答應公司對公務外的不當要求。";
        就業提醒文字串[42]="【求職陷阱大觀園】千萬不可無仔細閱讀內容，就輕易簽約用途不明的契約。";
        就業提醒文字串[43]="【求職陷阱大觀園】多層次傳銷多為非法老鼠會，以拉下線或銷售不合理商品作為吸金方式。";
        就業提醒文字串[44]="【求職陷阱大觀園】小心自稱演藝經紀人者，欺騙有明星夢的求職者而從中謀取不當利益。";
        就業提醒文字串[45]="【求職陷阱大觀園】以政府委託職業訓練為由，保證媒合就業，藉機詐取補習費用的不良業者，實為假補習真詐財。";
        就業提醒文字串[46]="【求職陷阱大觀園】有不良業者以販售原料、零件、機器給家庭代工者，以騙取金錢。";
        就業提醒文字串[47]="【求職陷阱大觀園】地下外匯買賣公司會以利誘買賣外匯為由，謀取手續費或吸收金錢。";

	}
    void Update()
    {
    }
    IEnumerator 回合動作()
    {
        // The loop never exits; the WaitForEndOfFrame at the bottom makes it check the flags once
        // per frame whenever no step is waiting.
        while (true)
        {
            if (my_turn)
            {
                if (phase0==false)
                {
                    // The int overload excludes its maximum, so ran is between 0 and 47.
                    int ran = Random.Range(0,48);
                    就業提醒1_文字.text=就業提醒文字串[ran];
                    // The text is set first, then the panel appears after 2 seconds and stays
                    // visible for 6 seconds.
                    yield return new WaitForSeconds(2f);
                    就業提醒.gameObject.SetActive(true);
                    yield return new WaitForSeconds(6f);
                    就業提醒.gameObject.SetActive(false);
                    phase0 = true;
                }
                if (phase0 == true && phase1 == false)
                {
                    // At least one player must not be working; each inner check then pays only the
                    // players whose is_working is false.
                    if (玩家1.GetComponent<player_state>().is_working==false||玩家2.GetComponent<player_state1>().is_working==false)
                    {
                        if (玩家1.GetComponent<player_state>().is_working == false&&給錢_L==false)
                        {
                            玩家1.GetComponent<player_state>().money += 300;
                            給錢_L = true;
                        }
                        if (玩家2.GetComponent<player_state1>().is_working == false&&給錢_K==false)
                        {
                            玩家2.GetComponent<player_state1>().money += 300;
                            給錢_K = true;
                        }
                    }
                }
                if (phase0 == true && phase1 == false)
                {
                    // The notice shows for 2 seconds even when both players are working and nobody
                    // was paid.
                    給錢提醒1.gameObject.SetActive(true);                
                    yield return new WaitForSeconds(2f);
                    給錢提醒1.gameObject.SetActive(false);
                    phase1 = true;
                    給錢_L = false;
                    給錢_K = false;
                }
                //找玩家給錢

                if (phase0==true&&phase1==true && phase2==false)
                {
                    // auto_dice is true only between the end of phase1 and the moment phase2 gets
                    // set.
                    auto_dice = true;
                }
                if (phase2 == true)
                {
                    auto_dice = false;
                }
                // Waits until phase2 is set from outside, this piece's own steps count reaches 0
                // and its final_target names the tile it stopped on, so the landing check runs
                // only after movement has finished.
                if (phase0 == true && phase1 == true && phase2 == true&&phase3==false&& this.gameObject.GetComponent<player_scrpit1>().steps==0 && this.gameObject.GetComponent<player_scrpit1>().final_target != null)
                {
                    // 玩家1 is checked first, so if both players stand on this object's tile, only
                    // 玩家1 receives the bonus.
                    if (this.gameObject.GetComponent<player_scrpit1>().final_target == 玩家1.GetComponent<player_scrpit1>().final_target)
                    {
                        // The int upper bound is exclusive, so the bonus is 1000 to 2000
                        // inclusive; a roll of 1500, for example, shows the text 給予零用金1500元.
                        int ran = Random.Range(1000, 2001);
                        玩家1.GetComponent<player_state>().money += ran;
                        給錢2_文字.text = "給予零用金" + ran + "元\n請繼續加油!";
                        給錢2.gameObject.SetActive(true);                        
                        yield return new WaitForSeconds(2f);
                        給錢2.gameObject.SetActive(false);
                        phase3 = true;
                    }
                    else if (this.gameObject.GetComponent<player_scrpit1>().final_target == 玩家2.GetComponent<player_scrpit1>().final_target)
                    {
                        int ran = Random.Range(1000, 2001);
                        玩家2.GetComponent<player_state1>().money += ran;
                        給錢2_文字.text = "給予零用金" + ran + "元\n請繼續加油!";
                        給錢2.gameObject.SetActive(true);                        
                        yield return new WaitForSeconds(2f);
                        給錢2.gameObject.SetActive(false);
                        phase3 = true;
                    }
                    else
                    {
                        // No player shares the tile, so no money is paid, but phase3 is still set
                        // so the turn can end.
                        phase3 = true;
                    }
                }
                // Waits 1 second, shows 回合結束 for 2 seconds, and then hands the turn back.
                if (phase0 == true && phase1 == true && phase2 == true && phase3 == true)
                {
                    yield return new WaitForSeconds(1f);
                    回合結束.gameObject.SetActive(true);
                    yield return new WaitForSeconds(2f);
                    回合結束.gameObject.SetActive(false);
                    // Both branches increment 天數 and reset the same flags; they differ only in the
                    // 回合 value. For example, 119 becomes 120 with 回合 set to 1, while 120 becomes
                    // 121 with 回合 set to 4.
                    if (GM.GetComponent<Game_Manager>().天數 != 120)
                    {
                        GM.GetComponent<Game_Manager>().天數++;
                        phase0 = false;
                        phase1 = false;
                        phase2 = false;
                        phase3 = false;
                        // Clearing my_turn makes the following passes skip every phase until
                        // another script sets my_turn again.
                        my_turn = false;
                        GM.GetComponent<Game_Manager>().回合 = 1;
                    }
                    else if (GM.GetComponent<Game_Manager>().天數 == 120)
                    {
                        GM.GetComponent<Game_Manager>().天數++;
                        phase0 = false;
                        phase1 = false;
                        phase2 = false;
                        phase3 = false;
                        my_turn = false;
                        // This branch runs only when 天數 is exactly 120, so it sets 回合 to 4 once,
                        // on the turn that finishes day 120.
                        GM.GetComponent<Game_Manager>().回合 =4;
                    }
                }
            }
            // This yield runs at the end of every pass, so the loop waits one frame before
            // checking the flags again.
            yield return new WaitForEndOfFrame();
        }
	}
}
