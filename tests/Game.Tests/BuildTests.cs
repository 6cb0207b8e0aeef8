using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BuildTests : Play
{
    static Unit Board()
    {
        var unit = new GameObject("Unit").AddComponent<Unit>();
        new GameObject("Button").AddComponent<BtnOnclick>().enabled = false;
        var prefab = new GameObject("tile");
        prefab.AddComponent<ClickableTile>().enabled = false;
        new GameObject("Map").AddComponent<TileMap>().tileTypes = new[]
        {
            new TileType { name = "road", tileVisualPrefab = prefab },
            new TileType { name = "off-road", tileVisualPrefab = prefab, isWalkable = false },
        };
        Engine.Frame();
        return unit;
    }

    [Fact]
    public void A_click_on_a_road_tile_gives_the_unit_its_path_and_it_walks_one_tile()
    {
        var unit = Board();
        // The expected path runs x 0, 1, 2, 3 along y 0, so the unit starts at (0,0), and
        // MoveNextTile takes it one step to (1,0).
        GameObject.Find("Tile_3_0").SendMessage("OnMouseUp");
        Assert.Equal(new[] { 0, 1, 2, 3 }, unit.currentPath.Select(n => n.x));
        Assert.All(unit.currentPath, n => Assert.Equal(0, n.y));
        unit.MoveNextTile();
        Assert.Equal((1, 0), (unit.tileX, unit.tileY));

        GameObject.Find("Tile_2_2").SendMessage("OnMouseUp");
        Assert.Null(unit.currentPath);
    }

    [Fact]
    public void A_roll_is_taken_by_the_tile_under_the_unit()
    {
        var unit = Board();
        unit.tileX = 2;
        // Every ClickableTile on the 19 by 12 grid is enabled, so whichever tile lies under the
        // unit (now at x 2) can take the roll.
        for (int x = 0; x < 19; x++)
            for (int y = 0; y < 12; y++) GameObject.Find("Tile_" + x + "_" + y).GetComponent<ClickableTile>().enabled = true;
        var button = Find<BtnOnclick>("Button");
        (button.rdm_num, button.is_click) = (1, true);
        Engine.Frame();
        // A roll of 1 from x 2 gives x 3, and is_click set back to false shows that the roll was
        // used.
        Assert.Equal((3, 0, false), (unit.tileX, unit.tileY, button.is_click));
    }

    [Fact]
    public void The_path_between_two_road_cells_goes_round_the_off_road_cells()
    {
        var unit = Board();
        GameObject.Find("Tile_4_2").SendMessage("OnMouseUp");
        Assert.Equal(new[] { (0, 0), (1, 0), (2, 0), (3, 0), (4, 0), (4, 1), (4, 2) }, unit.currentPath.Select(n => (n.x, n.y)));
    }

    [Fact]
    public void The_music_object_outlives_a_scene_load_while_the_menu_goes()
    {
        Engine.Load("Menu");
        Engine.Frame();
        var bgm = GameObject.Find("bgm");
        var menu = GameObject.Find("Canvas");
        SceneManager.LoadScene("select");
        Engine.Frame();
        Assert.True(GameObject.Find("bgm") == bgm && bgm != null);
        Assert.True(menu == null);
    }

    [Theory]
    [InlineData("knight", new[] { 2, 6, 7, 4, 0, 0, 6, 0 })]
    [InlineData("loli", new[] { 7, 5, 3, 0, 2, 1, 1, 6 })]
    public void A_new_game_reaches_player_1s_first_roll_with_the_heroines_abilities(string heroine, int[] abilities)
    {
        NewGame(heroine);
        Roll(3);
        // Roll(3) from the start tile leaves player 1 at x 3. The ability values are the heroine's
        // eight starting values.
        Assert.Equal(3, Find<player_scrpit1>("玩家1").tileX);
        Assert.Equal(abilities, P1.ability.Select(a => a.value));
        Assert.Equal(0, Engine.Errors);
    }
}
