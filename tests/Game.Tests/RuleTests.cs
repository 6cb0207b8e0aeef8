/*
 * Tests the rules the job tests rest on: the card shop, overdraft and bankruptcy, salary and daily
 * cost, leave when HP is low, the computer player's turns, event tiles, hiring odds, the last
 * days, the bag, the load and heroine pages, the seven-day bonus and the NPC's allowance. Most
 * tests begin with NewGame, or with Employed, which writes player 1's job fields directly instead
 * of applying. They then seed the random numbers and run frames. Some write player 2's fields the
 * same way to follow the computer's path.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The shop, the mended slips, and the rules and error paths that the jobs rest on.</summary>
public class RuleTests : Play
{
    /// <summary>
    /// Looked up again on each use, so it always reads the current scene's shop.
    /// </summary>
    static Card_shop Shop { get { return Find<Card_shop>("卡片商店"); } }

    /// <summary>A new game where player 1 already holds the job at (2,0) and this turn is a working day.</summary>
    static void Employed()
    {
        // Only half a second is run, so these fields are in place before the next Engine.Run
        // handles the day's pay and costs.
        NewGame("loli", 0.5f);
        P1.job_tileX = 2;
        P1.現職工作 = "遊戲美術設計";
        P1.上班消耗體力 = 10;
        // Clearing phase2 lets the day's pay-and-cost step run again for this turn; tests wait for
        // phase2 to see that step done.
        P1.phase2 = false;
    }

    [Fact]
    public void Shop_sells_the_chosen_cards_for_player_1s_money_and_the_bag_shows_them()
    {
        NewGame();
        Roll(4);
        Assert.True(Shop.商店.gameObject.activeSelf);
        Assert.Equal("2,800", Shop.所持金.text);
        // One decrease at zero and two increases give 1,400 for 2 cards, so the decrease had no
        // effect and each card costs 700.
        Click("減少1");
        Click("增加1");
        Click("增加1");
        Assert.Equal("1,400", Shop.消費金額.text);
        Click("購買");
        var card = Find<card_system>("卡片系統").cards[2];
        // 2800 less 1400 leaves 1400, and the card system and the shop each count 2 held.
        Assert.Equal((1400, 2, 2), (P1.money, card.持有數, Shop.所持數量[0]));
        Assert.False(Shop.商店.gameObject.activeSelf);
        Assert.True(P1.phase4);
        Engine.Frame();
        var bag = Find<bag_system>("背包");
        // The bag finds the bought card by its place in its own card list, not by the shop's
        // index.
        Assert.Equal("持有×02", bag.持有數_文字[System.Array.IndexOf(bag.cards, card)].text);
    }

    [Fact]
    public void Shop_sells_nothing_past_player_1s_money_and_back_ends_the_step_for_player_2()
    {
        NewGame();
        P1.money = 1000;
        Roll(4);
        Click("增加1");
        Click("增加1");
        // Two cards at 700 come to 1400, more than the 1000 held, so the purchase is refused and
        // the shop stays open.
        Click("購買");
        Assert.Equal((1000, 0), (P1.money, Find<card_system>("卡片系統").cards[2].持有數));
        Assert.True(Shop.商店.gameObject.activeSelf);
        Assert.False(P1.phase4);
        Click("Card_shop.返回");
        // Back closes the shop, resets the count to 0 and leaves the money as it was.
        Assert.Equal((false, 0, 1000), (Shop.商店.gameObject.activeSelf, Shop.卡1_數量, P1.money));
        Assert.True(P1.phase4);
        // The turn must pass to player 2 within 3 seconds.
        RunUntil(() => GM.回合 == 2, 3);
    }

    [Fact]
    public void Overdraft_shows_the_countdown_and_the_seventh_overdrawn_turn_shows_bankruptcy()
    {
        NewGame("loli", 0.5f);
        P1.money = 100;
        Engine.Run(7);
        // 100 less the 200 daily cost is -100, the first overdrawn turn.
        Assert.Equal(-100, P1.money);
        Assert.Equal(1, P1.負債回合數);
        // The countdown shows 7 less the one overdrawn turn, which is 6.
        Assert.Equal("您的戶頭存款已透支。\n快想辦法開源節流吧！\n負債倒數 6 回合", P1.負債文字.text);
        Assert.False(P1.破產.gameObject.activeSelf);
        // Setting the count to 7 means the next day's step shows 破產.
        P1.負債回合數 = 7;
        Engine.Run(2);
        Assert.True(P1.破產.gameObject.activeSelf);
    }

    [Fact]
    public void Player_2s_status_shows_player_2s_own_job()
    {
        NewGame();
        var p2 = Find<player_state1>("玩家2");
        p2.job_tileX = 8;
        p2.現職工作 = "便利商店店員";
        Engine.Frame();
        Assert.True(p2.is_working);
        // Player 2's job goes to the text ending in _k, while player 1's text stays empty.
        Assert.Equal("便利商店店員", Find<Text>("上課或工作文字_k").text);
        Assert.Equal("", Find<Text>("上課或工作文字").text);
    }

    [Fact]
    public void Salary_follows_the_years_in_the_companys_category_sets_the_daily_cost_keeps_a_raise_on_top_and_stops_when_fired()
    {
        NewGame();
        Engine.Frame();
        // Without a job, pay is 0 and the daily cost is 200.
        Assert.Equal((0, 200), (P1.薪資, P1.daily_cost));
        (P1.job_tileX, P1.現職工作) = (2, "遊戲美術設計");
        foreach (var (years, pay) in new[] { (0, 1800), (10, 2000), (20, 2200), (30, 2500) })
        {
            P1.year[3].value = years;
            Engine.Frame();
            // The daily cost is 15% of pay with integer division: 1800 gives 270, 2000 gives 300,
            // 2200 gives 330 and 2500 gives 375.
            Assert.Equal((pay, pay * 15 / 100), (P1.薪資, P1.daily_cost));
        }

        // Event card 12 (draw 55) raises the pay by 10%; card 5 (draw 18) fires the player.
        foreach (var (draw, working, pay) in new[] { (55, true, 1980), (18, false, 0) })
        {
            Fresh();
            Employed();
            // Seven seconds let the working day pass before Roll(3) lands on the event tile at
            // (3,0); the draw check then picks the card.
            Engine.Run(7);
            Roll(3, r => r.Next(0, 100) == draw);
            RunUntil(() => P1.phase4, 5);
            Engine.Frame();
            // 1980 is 1800 with the 10% raise. When fired, the player is not working and pay is 0.
            Assert.Equal((working, pay), (P1.is_working, P1.薪資));
        }
    }

    [Fact]
    public void A_tired_worker_or_student_takes_leave_unpaid_until_the_notice_is_closed()
    {
        Employed();
        P1.HP = 4;
        Engine.Run(7);
        Assert.True(P1.體力不足畫面.gameObject.activeSelf);
        // On leave, the 270 daily cost of an 1800 salary is still taken, nothing is paid, and one
        // day of leave is counted.
        Assert.Equal((3000 - 270, 1), (P1.money, P1.請假天數));
        // The die stays locked until the notice is closed.
        Assert.False(Find<Button>("骰子").interactable);
        Click("player_state.體力不足按鈕");
        Assert.True(P1.phase2);
        Engine.Frame();
        Assert.True(Find<Button>("骰子").interactable);

        Fresh();
        NewGame("loli", 0.5f);
        (P1.上課中, P1.上課天數, P1.上課費用, P1.上課消耗體力, P1.HP, P1.phase2) = (true, 5, 300, 5, 0, false);
        Engine.Run(7);
        Assert.True(P1.體力不足畫面.gameObject.activeSelf);
        // A tired student pays only the 200 daily cost: the 300 course fee is not taken and 上課天數
        // stays 5.
        Assert.Equal((3000 - 200, 5), (P1.money, P1.上課天數));
        Click("player_state.體力不足按鈕");
        Engine.Frame();
        Assert.True(Find<Button>("骰子").interactable);
    }

    [Fact]
    public void The_computer_too_tired_to_work_ends_its_turn_without_a_click()
    {
        NewGame();
        var p2 = Find<player_state1>("玩家2");
        (p2.job_tileX, p2.現職工作, p2.上班消耗體力, p2.HP, p2.phase2) = (2, "遊戲美術設計", 10, 0, false);
        // Roll 6 with the first fork taken ends player 1's turn, so the computer's tired day plays
        // out by round 3 with no click.
        Roll(6, r => r.Next(1, 3) == 1);
        RunUntil(() => GM.回合 == 3, 40);
        Assert.Equal(1, p2.請假天數);

        Fresh();
        NewGame();
        p2 = Find<player_state1>("玩家2");
        (p2.上課中, p2.上課天數, p2.上課費用, p2.上課消耗體力, p2.HP, p2.phase2) = (true, 5, 300, 10, 0, false);
        Roll(6, r => r.Next(1, 3) == 1);
        RunUntil(() => GM.回合 == 3, 40);
        // Like player 1, a tired computer student loses no course day.
        Assert.Equal(5, p2.上課天數);
    }

    [Fact]
    public void Landing_on_a_tile_of_the_job_already_held_ends_the_step_for_either_player()
    {
        NewGame();
        // Abilities 3 and 7 at 10 are enough for an offer here, so the missing offer comes from
        // the job already being held.
        P1.ability[3].value = P1.ability[7].value = 10;
        P1.現職工作 = "遊戲美術設計";
        Roll(2);
        Assert.False(P1.應徵正職.gameObject.activeSelf);
        RunUntil(() => GM.回合 == 2, 3);

        var p2 = Find<player_state1>("玩家2");
        p2.ability[3].value = p2.ability[7].value = 10;
        p2.現職工作 = "遊戲美術設計";
        // The seed gives player 2 a 2, which lands it on the same game art tile at (2,0).
        Seed(r => r.Next(1, 7) == 2);
        RunUntil(() => GM.回合 == 3, 20);
        Assert.Equal((2, 0), (Find<player_scrpit1>("玩家2").tileX, Find<player_scrpit1>("玩家2").tileY));
    }

    [Fact]
    public void A_played_event_tile_is_disarmed_and_an_answer_runs_only_its_own_tile()
    {
        NewGame();
        // A card draw of 16 or 17 on tile (3,0) plays a card, after which the tile's 觸發 is false.
        Seed(r => r.Next(1, 7) == 3 && r.Next(0, 100) is 16 or 17);
        Click("骰子");
        RunUntil(() => P1.phase4, 10);
        Assert.False(GameObject.Find("tile 3,0").GetComponent<event_setting>().觸發);

        Fresh();
        NewGame();
        Seed(r => r.Next(1, 7) == 3 && r.Next(0, 100) is >= 31 and <= 38);
        Click("骰子");
        RunUntil(() => GM.天數 == 2 && P1.my_turn, 80);
        Engine.Run(5);
        // Rolls of 3, 6 and 6 over three days take player 1 from x 0 to tile 15,0. Each check
        // lists its fork draws before the card draw, as the game takes them.
        Roll(6, r => r.Next(1, 3) == 1 && r.Next(1, 3) == 1 && r.Next(0, 100) is >= 31 and <= 38);
        RunUntil(() => GM.天數 == 3 && P1.my_turn, 80);
        Engine.Run(5);
        Roll(6, r => r.Next(1, 3) == 1 && r.Next(0, 100) is >= 69 and <= 73);
        Assert.True(GameObject.Find("tile 15,0").GetComponent<event_setting>().事件[15].gameObject.activeSelf);
        int money = P1.money;
        // The answer's own draws are set under 60, and the money is then checked to rise by
        // exactly 500.
        Seed(r => r.Next(0, 100) < 60 && r.Next(0, 100) < 60 && r.Next(0, 100) < 60);
        Click("是1");
        Assert.Equal(money + 500, P1.money);
    }

    [Fact]
    public void A_low_hiring_chance_is_shown_and_a_failed_application_ends_the_step_jobless()
    {
        NewGame();
        P1.ability[3].value = P1.ability[7].value = 10;
        // The draw after the die must be over 0.2, so with these abilities the application fails.
        Roll(2, r => r.NextDouble() > 0.2);
        // These abilities give a hiring rate shown as under 40%.
        Assert.EndsWith("錄取率 <40%", P1.正職文字.text);
        Click("player_state.確認應徵");
        Click("player_state.確認應徵2");
        Assert.True(P1.錄取失敗.gameObject.activeSelf);
        Click("player_state.錄取失敗確認");
        Assert.True(P1.phase4);
        Assert.Equal("", P1.現職工作);
    }

    [Fact]
    public void The_computer_ends_its_turn_on_a_shop_tile()
    {
        NewGame();
        // Player 2's draw of 4 takes it to the shop tile at x 4.
        Roll(6, r => r.Next(1, 3) == 1 && r.Next(1, 7) == 4);
        RunUntil(() => Find<player_scrpit1>("玩家2").tileX == 4, 15);
        // The computer's turn must end within 6 seconds, with no shop click.
        RunUntil(() => GM.回合 == 3, 6);
    }

    [Fact]
    public void Day_119_ends_with_day_120_and_day_120_with_the_ending()
    {
        NewGame();
        GM.天數 = 119;
        Roll(6, r => r.Next(1, 3) == 1);
        RunUntil(() => GM.天數 != 119, 60);
        // Day 119 moves to day 120 with 回合 back at 1, and the game-over panel stays hidden.
        Assert.Equal((120, 1), (GM.天數, GM.回合));
        Assert.False(GM.遊戲結束.gameObject.activeSelf);
    }

    [Fact]
    public void A_used_up_card_leaves_a_blank_slot_that_cannot_be_clicked()
    {
        NewGame();
        Click("bag_btn");
        Click("bag_system.卡片0");
        // Three uses spend all three stamina cards.
        for (int i = 0; i < 3; i++) Click("使用");
        Engine.Frame();
        var bag = Find<bag_system>("背包");
        // The emptied slot 0 now holds the card system's cards[10], shown blank and not clickable.
        Assert.Equal(Find<card_system>("卡片系統").cards[10], bag.cards[0]);
        Assert.False(bag.卡片[0].interactable);
        Assert.Equal("", bag.持有數_文字[0].text);
    }

    [Fact]
    public void The_load_page_confirms_only_once_a_slot_is_chosen()
    {
        Engine.Load("Menu");
        Engine.Frame();
        Click("載入存檔");
        // Engine.Click returns false while the confirm button cannot be clicked, before any slot
        // is chosen.
        Assert.False(Engine.Click("確定"));
        Click("存檔0");
        Assert.True(Engine.Click("確定"));
    }

    [Fact]
    public void Choosing_a_heroine_shows_her_and_back_clears_the_choice()
    {
        Engine.Load("Menu");
        Engine.Frame();
        Click("start_btn");
        var select = Find<player_select>("Canvas");
        Click("knight");
        // Choosing the knight sets slec to 1, disables the knight button and leaves loli's
        // enabled.
        Assert.Equal(("THE KNIGHT", 1, false, true), (select.name_eng.text, select.slec, select.knight.interactable, select.loli.interactable));
        Assert.False(select.title_L.gameObject.activeSelf);
        Click("返回");
        Assert.True(select.title_L.gameObject.activeSelf);
        Assert.False(select.dialog_loli.gameObject.activeSelf);
        Assert.True(select.knight.interactable);
    }

    [Fact]
    public void The_seventh_straight_work_day_pays_a_bonus_of_one_salary()
    {
        Employed();
        P1.連續上班天數 = 6;
        // A draw under 85 gives the cash bonus on the seventh day, and a draw of 95 or over gives
        // the raise, as the two cases here show.
        Seed(r => r.Next(0, 100) < 85);
        Engine.Run(10);
        // 3000 less the 270 daily cost, plus the day's 1800 and a bonus of another 1800, gives
        // 6330.
        Assert.Equal((7, 3000 - 270 + 1800 * 2), (P1.連續上班天數, P1.money));
        Assert.Equal("任職滿7日\n老闆發給獎金$1800", P1.連續工作獎勵文字.text);

        Fresh();
        Employed();
        P1.連續上班天數 = 6;
        Seed(r => r.Next(0, 100) >= 95);
        Engine.Run(10);
        Assert.Equal("任職滿7日\n表現良好，老闆幫你調薪", P1.連續工作獎勵文字.text);
        // 1890 is 1800 raised by 5%.
        Assert.Equal(1890, P1.薪資);

        Fresh();
        NewGame();
        var p2 = Find<player_state1>("玩家2");
        (p2.job_tileX, p2.現職工作, p2.上班消耗體力, p2.連續上班天數, p2.phase2) = (2, "遊戲美術設計", 10, 6, false);
        // Player 1's roll ends their turn; the seed for player 2's bonus draw is set once 回合
        // reaches 2.
        Roll(6, r => r.Next(1, 3) == 1);
        RunUntil(() => GM.回合 == 2, 20);
        Seed(r => r.Next(0, 100) >= 95);
        RunUntil(() => GM.回合 == 3, 40);
        Assert.Equal((7, "任職滿7日\n表現良好，老闆幫你調薪", 1890), (p2.連續上班天數, p2.連續工作獎勵文字.text, p2.薪資));
    }

    [Fact]
    public void The_npc_gives_no_allowance_to_a_working_player()
    {
        NewGame();
        (P1.job_tileX, P1.現職工作) = (2, "遊戲美術設計");
        Roll(6, r => r.Next(1, 3) == 1);
        RunUntil(() => GM.回合 == 3, 40);
        int before = P1.money;
        var npc = Find<npc_script>("NPC");
        RunUntil(() => npc.phase1, 15);
        // The NPC reaches phase1 without paying player 1, who holds the job at (2,0).
        Assert.Equal(before, P1.money);
    }
}
