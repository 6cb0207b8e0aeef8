using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class ClickableTile : MonoBehaviour {

	public int tileX;
	public int tileY;
	public TileMap map;
	public Text roll_text;
	public int rdm_num;
	public GameObject player;
	public int steps;
	public bool on_it;
    public int X_dir;

	Vector3 now_pos;
	Vector3 next_pos;


    // Use this for initialization
    void Start () {
	}
		
	IEnumerator wait(int a){
		yield return new WaitForSeconds (a);
	}

	// Update is called once per frame
	void Update () {
		if (GameObject.Find ("Unit").GetComponent<Unit> ().tileX == tileX && GameObject.Find ("Unit").GetComponent<Unit> ().tileY == tileY) {
			on_it = true;
		} else {
			on_it = false;
		}
		// Only the tile under the unit takes the roll. is_click stays true until that tile resets
		// it at the end of this Update; the tile must read rdm_num in that frame.
		if (on_it && GameObject.Find ("Button").GetComponent<BtnOnclick> ().is_click == true) {
				steps = GameObject.Find ("Button").GetComponent<BtnOnclick> ().rdm_num;
				Debug.Log (steps);
				// All steps are applied in one frame; the wait coroutine delays nothing here
				// because its result is not awaited.
				for (int i = steps; i >= 1; i--) {
					// Direction 1 is +X, 2 is −Y, 3 is −X and 4 is +Y; any other value leaves the
					// tile unchanged.
					switch (GameObject.Find ("Unit").GetComponent<Unit> ().unit_direction) {
						case 1:
							tileX += 1;
							map.GeneratePathTo (tileX, tileY);
							GameObject.Find ("Unit").GetComponent<Unit> ().MoveNextTile ();
							StartCoroutine (wait (1));
							break;
						case 2:
							tileY -= 1;
							map.GeneratePathTo (tileX, tileY);
							GameObject.Find ("Unit").GetComponent<Unit> ().MoveNextTile ();
							StartCoroutine (wait (1));
							break;
						case 3:
							tileX -= 1;
							map.GeneratePathTo (tileX, tileY);
							GameObject.Find ("Unit").GetComponent<Unit> ().MoveNextTile ();
							StartCoroutine (wait (1));
							break;
						case 4:
							tileY += 1;
							map.GeneratePathTo (tileX, tileY);
							GameObject.Find ("Unit").GetComponent<Unit> ().MoveNextTile ();
							StartCoroutine (wait (1));
							break;
					}
				}
		}
        // The tile under the unit clears the shared flag once it has taken the roll.
        if (on_it) {
            GameObject.Find("Button").GetComponent<BtnOnclick>().is_click = false;
        }
    }

	void OnMouseUp(){
		Debug.Log ("click!");
		map.GeneratePathTo (tileX, tileY);
	}
}
