/*
 * Holds the game's current phase as one of three GameState values. Awake caches the ShopHandler on
 * the same object, then Start puts the game in the menu state. startGame, startGameOver and
 * startMainMenu each only set gameState.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public enum GameState
	{
		menu,
		game,
		gameover
	};

	public ShopHandler shopHandler;

	public bool showCoinUI;
	public GameState 		gameState; 

	void Awake ()
	{
		shopHandler = GetComponent<ShopHandler>();

		loadAllSavedPrefs ();





	}

	void Start ()
	{
		startMainMenu ();





	}
	
	void Update ()
	{
		if(gameState==GameState.game)
		{

			

		}

	}

	public void startGame ()
	{
		gameState = GameState.game;

	}



	public void startGameOver ()
	{
		gameState = GameState.gameover;


	}

	public void startMainMenu ()
	{
		gameState = GameState.menu;

	}

	public void gamePlayInput ()
	{





	}

	public void loadAllSavedPrefs ()
	{

		



	}

	public void submitScoreToLeaderboard()
	{
	
	}

	public void resetGame()
	{

	}

}
