/*
 * Holds per-level data set in the Inspector, plus a lazily created static instance that
 * LevelController fills with the chosen level and its number before loading scene 2.
 */
using UnityEngine;

[System.Serializable]
public class LevelManager {

	private static LevelManager instance;
	[HideInInspector]public LevelManager currentLevel;
	public int Time;
	[HideInInspector]public int LevelNumber;
	public PlayerPosition position;
	public DestinationPosition[] dPosition;




	private LevelManager(){

	}
		
	public static LevelManager Instance{
		get{
			if(instance==null){
				instance=new LevelManager();
			}
			return instance;
		}
	}
}
