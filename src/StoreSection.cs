/*
 * Provides UI button handlers for the store panel: opening and closing its sections and paging
 * through life packs and guns. The shown page is tracked by liveIndex and GunsIndex, each kept
 * between 0 and 4. Buy requests go by SendMessage to the object named "OpenIABTest", with a method
 * name chosen by the index. Gun 0 can only be selected. Guns 1 to 4 show Select instead of Buy
 * once PlayerPrefs "GUN", "GUN2", "GUN3" or "GUN4" is 1, and a selection is stored as
 * "selectedGun".
 */
using UnityEngine;

public class StoreSection : MonoBehaviour {
	public GameObject storePanel;
	public GameObject storeLife;
	public GameObject storeGuns;
	public GameObject mainMenu;
	public GameObject buyButton;
	public GameObject selectButton;
	public GameObject[] lives;
	/// <summary>
	/// The life page currently shown. The paging methods index lives with it, so lives needs at
	/// least five elements.
	/// </summary>
	int liveIndex =0;
	public GameObject[] Guns;
	/// <summary>
	/// The gun page currently shown. The paging methods index Guns with it, so Guns needs at least
	/// five elements.
	/// </summary>
	int GunsIndex =0;



	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	//If Store is Back Button
	public void BackButton()
	{
		storePanel.SetActive (false);
		mainMenu.SetActive (true);
	}


	//Life Button
	public void LifeButton()
	{
		storeLife.SetActive (true);
	}
	//Guns Button
	public void GunsButton()
	{
		storeGuns.SetActive (true);
		// At gun 0 only Select is offered. At any other index the buttons keep their last state.
		if (GunsIndex == 0) {
			buyButton.gameObject.SetActive (false);
			selectButton.gameObject.SetActive (true);
		}
	}
	//If Live Back Button
	public void LifeStoreBackButton()
	{
		storeLife.SetActive (false);
	}
	//If Gun Back Button

	public void GunStoreBackButton()
	{
		storeGuns.SetActive (false);
	}
	//If Life Buy Button
	public void BuyButton()
	{
		if (liveIndex == 0) {
			// GameObject.Find returns null when no active object has that name, and the
			// SendMessage call would then throw.
			GameObject.Find ("OpenIABTest").SendMessage ("BuyLifeOne");
		}
		if (liveIndex == 1) {
			GameObject.Find ("OpenIABTest").SendMessage ("BuyLifeTwo");
		}
		if (liveIndex == 2) {
			GameObject.Find ("OpenIABTest").SendMessage ("BuyLifeThree");
		}
		if (liveIndex == 3) {
			GameObject.Find ("OpenIABTest").SendMessage ("BuyLifeFour");
		}
		if (liveIndex == 4) {
			GameObject.Find ("OpenIABTest").SendMessage ("BuyLifeFive");
		}
	}
	//For Gun Buy Button
	public void GunsBuyButton()
	{
		// Gun 0 has no case here, so pressing buy on it sends nothing.
		if (GunsIndex == 1) {
			GameObject.Find ("OpenIABTest").SendMessage ("BuyGunOne");
		}
		if (GunsIndex == 2) {
			GameObject.Find ("OpenIABTest").SendMessage ("BuyGunTwo");
		}
		if (GunsIndex == 3) {
			GameObject.Find ("OpenIABTest").SendMessage ("BuyGunThree");
		}
		if (GunsIndex == 4) {
			GameObject.Find ("OpenIABTest").SendMessage ("BuyGunFour");
		}
	}
	//If Select Button Gun
	public  void selectButtonGuns()
	{
		// Each case stores GunsIndex itself, so "selectedGun" ends up as a value from 0 to 4.
		if (GunsIndex == 0) {
			PlayerPrefs.SetInt ("selectedGun", 0);
				}
		if (GunsIndex == 1) {
			PlayerPrefs.SetInt("selectedGun", 1);
		}
		if (GunsIndex == 2) {
			PlayerPrefs.SetInt("selectedGun", 2);			
		}
		if (GunsIndex == 3) {
			PlayerPrefs.SetInt("selectedGun", 3);
		}
		if (GunsIndex == 4) {
			PlayerPrefs.SetInt("selectedGun", 4);
		}
	}

	//If Forward Button Life Store
	public void ForwardButton()
	{
		// The current page is hidden before the index moves. At index 4, a press hides page 4,
		// steps to 5, clamps back to 4 and shows page 4 again.
		lives [liveIndex].SetActive (false);
		liveIndex = liveIndex + 1;
		if (liveIndex > 4) {
			liveIndex = 4;
			lives[liveIndex].SetActive(true);
		} 
		else {
			lives[liveIndex].SetActive(true);
		}
	}
	//If Backward Button Life Store
	public void BackwardButton()
	{
		lives [liveIndex].SetActive (false);
		liveIndex = liveIndex - 1;
		if (liveIndex < 0) {
			liveIndex = 0;
			lives[liveIndex].SetActive(true);
		} 
		else {
			lives[liveIndex].SetActive(true);
		}
	}
	//If Forward Button Guns Store
	public void ForwardButtonGuns()
	{
		Guns [GunsIndex].SetActive (false);
		GunsIndex = GunsIndex + 1;
		if (GunsIndex == 4 && PlayerPrefs.GetInt ("GUN4") == 1) {
			buyButton.gameObject.SetActive (false);
			selectButton.gameObject.SetActive (true);
		}
		if (GunsIndex > 4) {
			GunsIndex = 4;
			Guns[GunsIndex].SetActive(true);
		} 
		else {
			Guns[GunsIndex].SetActive(true);
		}
		//Button Condition##################################
		if(GunsIndex == 0)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
			}
		else {
			buyButton.gameObject.SetActive(true);
			selectButton.gameObject.SetActive(false);
		}
		// Sets the final button state. Index 0 always shows Select. Indices 1 to 4 show Select
		// only when their owned flag is 1 and Buy otherwise. For example, at index 2 with "GUN2" =
		// 1, Select is shown.
		if(GunsIndex == 0)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
		}
		else if(GunsIndex == 1  && PlayerPrefs.GetInt("GUN") == 1)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
		}
		else if(GunsIndex == 2  && PlayerPrefs.GetInt("GUN2") == 1)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
		}
		else if(GunsIndex == 3  && PlayerPrefs.GetInt("GUN3") == 1)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
		}
		else if(GunsIndex == 4  && PlayerPrefs.GetInt("GUN4") == 1)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
		}
		else{
			buyButton.gameObject.SetActive(true);
			selectButton.gameObject.SetActive(false);
		}
	}
	//If Backward Button for Guns
	public void BackwardButtonGuns()
	{
		Debug.Log (string.Empty);
		if (GunsIndex == 4 && PlayerPrefs.GetInt ("GUN4") == 1) {
			buyButton.gameObject.SetActive (false);
			selectButton.gameObject.SetActive (true);
		}
		// Mirrors ForwardButtonGuns. At index 0, a press hides page 0, steps to -1, clamps to 0
		// and shows page 0 again.
		Guns [GunsIndex].SetActive (false);
		GunsIndex = GunsIndex - 1;
		if (GunsIndex < 0) {
			GunsIndex = 0;
			Guns[GunsIndex].SetActive(true);
		} 
		else {
			Guns[GunsIndex].SetActive(true);
		}
		//Controller
		if(GunsIndex == 0)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
		}
		else if(GunsIndex == 1  && PlayerPrefs.GetInt("GUN") == 1)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
		}
		else if(GunsIndex == 2  && PlayerPrefs.GetInt("GUN2") == 1)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
		}
		else if(GunsIndex == 3  && PlayerPrefs.GetInt("GUN3") == 1)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
		}
		else if(GunsIndex == 4  && PlayerPrefs.GetInt("GUN4") == 1)
		{
			buyButton.gameObject.SetActive(false);
			selectButton.gameObject.SetActive(true);
		}
		else{
			buyButton.gameObject.SetActive(true);
			selectButton.gameObject.SetActive(false);
		}
	}
}
