/*
 * Holds game state shared across scenes in one lazily created object reached through Instance. It
 * is a plain class rather than a component, so scene loads do not destroy it. Drag stores and
 * restores old_position through it.
 */
using UnityEngine;

public class GameManager
{
	static GameManager instance;
	public Vector3 old_position;
	public Color clr = Color.blue;
	public string dress = "dress5";
	public string texture;
	public int countershoe;
	public int counter;
	public int timer;
	public int icount;
	public int value;
	public int selected_jewlery;
	public int selected_braslet;
	public int selected_neclus;
	public int store_material;
	public string heel;
	public Color hlclr;
	public string top,flower,buckle,diamond;
	public Color topclr;
	public int textureNumber = 1;
	public int shoesDress;
	public string texture4color;
	public string GameObjectString;
	public bool shoesEnable = false;
	public bool dressEnable = false;

	public bool drs, shs;


	/// <summary>
	/// Private, so Instance is the only way to get the object.
	/// </summary>
	private GameManager () {
	}

	public static GameManager Instance{
		get	{
			if (instance == null){
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
