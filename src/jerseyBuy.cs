/*
 * Shows whether the jersey picked under the PlayerPrefs key "jno" is owned, and sells it for
 * coins. Update polls PlayerPrefs every frame, reloads the owned flags "isPayed2" to "isPayed14",
 * redraws the coin and price labels, and shows either the two play buttons or the buy button. Buy
 * spends Coins, plays a sound and writes the flag and the new balance back to PlayerPrefs, so the
 * next Update pass sees the jersey as owned. jerseySelect writes "jno" each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class jerseyBuy : MonoBehaviour {
	/// <summary>
	/// Index of the current jersey, copied from PlayerPrefs every frame; 0 and 1 need no purchase,
	/// and 2 to 14 each have their own flag.
	/// </summary>
	public int jno;
	public GameObject play1Button;
	public GameObject play2Button;
	/// <summary>
	/// Owned flags for jerseys 2 to 14: 1 means bought and 0 means not. PlayerPrefs.GetInt returns
	/// 0 for a missing key, so a jersey starts unbought. Any other value matches neither branch in
	/// Update, so the buttons keep their last state.
	/// </summary>
	public int isPayed2;
	public int isPayed3;
	public int isPayed4;
	public int isPayed5;
	public int isPayed6;
	public int isPayed7;
	public int isPayed8;
	public int isPayed9;
	public int isPayed10;
	public int isPayed11;
	public int isPayed12;
	public int isPayed13;
	public int isPayed14;
	public GameObject cashSound;
	public GameObject buyButton;
	public Text priceText;
	public GameObject noMoney;
	public int price;
	/// <summary>
	/// Balance in coins. It is loaded from "Coin" only in Start and changed only by Buy, which
	/// saves it back, so a change to "Coin" made elsewhere shows here only after Start runs again.
	/// </summary>
	public int Coins;
	public Text coinText;

	void  Start (){
		Coins = PlayerPrefs.GetInt("Coin");
	}

	void  Update (){
		// Read again every frame, so the panel follows the selection without any direct link to
		// jerseySelect.
		jno = PlayerPrefs.GetInt("jno");

		isPayed2 = PlayerPrefs.GetInt("isPayed2");
		isPayed3 = PlayerPrefs.GetInt("isPayed3");
		isPayed4 = PlayerPrefs.GetInt("isPayed4");
		isPayed5 = PlayerPrefs.GetInt("isPayed5");
		isPayed6 = PlayerPrefs.GetInt("isPayed6");
		isPayed7 = PlayerPrefs.GetInt("isPayed7");
		isPayed8 = PlayerPrefs.GetInt("isPayed8");
		isPayed9 = PlayerPrefs.GetInt("isPayed9");
		isPayed10 = PlayerPrefs.GetInt("isPayed10");
		isPayed11 = PlayerPrefs.GetInt("isPayed11");
		isPayed12 = PlayerPrefs.GetInt("isPayed12");
		isPayed13 = PlayerPrefs.GetInt("isPayed13");
		isPayed14 = PlayerPrefs.GetInt("isPayed14");


		coinText.text = "Coins: "+Coins;
		// Price is 25 per jersey index plus 50, the same figures Buy charges: jersey 2 costs
		// 2*25+50 = 100 and jersey 14 costs 400. For jersey 0 or 1 the label still shows 50 or 75,
		// but the buy button is hidden for them.
		priceText.text = "buy ("+(jno*25+50)+")";

		// Each index has a pair of blocks. Unbought hides both play buttons and shows the buy
		// button, and bought does the reverse. At most one block matches per frame because jno
		// holds a single value.
		if(jno == 2 && isPayed2 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);

		}
		if(jno == 2 && isPayed2 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);

		}


		if(jno == 3 && isPayed3 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);

		}
		if(jno == 3 && isPayed3 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}



		if(jno == 4 && isPayed4 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 4 && isPayed4 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}


		if(jno == 5 && isPayed5 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 5 && isPayed5 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}


		if(jno == 6 && isPayed6 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 6 && isPayed6 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}



		if(jno == 7 && isPayed7 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 7 && isPayed7 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}


		if(jno == 8 && isPayed8 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 8 && isPayed8 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}


		if(jno == 9 && isPayed9 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 9 && isPayed9 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}


		if(jno == 10 && isPayed10 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 10 && isPayed10 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}


		if(jno == 11 && isPayed11 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 11 && isPayed11 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}


		if(jno == 12 && isPayed12 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 12 && isPayed12 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}


		if(jno == 13 && isPayed13 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 13 && isPayed13 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}


		if(jno == 14 && isPayed14 == 0){
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if(jno == 14 && isPayed14 == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}




		
		// Jerseys 0 and 1 are free, so play is always open for them. An index outside 0 to 14
		// matches no block and leaves the buttons as they were.
		if(jno == 0 || jno == 1){
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}


	}

	/// <summary>
	/// Charges the price for the current jno only if Coins covers it, so an exact balance is
	/// enough. With 120 coins, jersey 2 (100) is bought and leaves 20, while jersey 3 (125) plays
	/// the noMoney sound instead. Nothing happens for jno 0, 1 or above 14. The flag and "Coin" are
	/// saved in the same branch.
	/// </summary>
	void  Buy (){
		if(jno == 2){
			if(Coins>=100){
				Coins= Coins-100;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed2 = 1;
				// Saving the flag to PlayerPrefs is what makes the purchase stick: Update reloads
				// isPayed2 from there every frame, so setting only the field would be undone on
				// the next frame.
				PlayerPrefs.SetInt("isPayed2", isPayed2);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 3){
			if(Coins>=125){
				Coins= Coins-125;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed3 = 1;
				PlayerPrefs.SetInt("isPayed3", isPayed3);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 4){
			if(Coins>=150){
				Coins= Coins-150;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed4 = 1;
				PlayerPrefs.SetInt("isPayed4", isPayed4);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 5){
			if(Coins>=175){
				Coins= Coins-175;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed5 = 1;
				PlayerPrefs.SetInt("isPayed5", isPayed5);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 6){
			if(Coins>=200){
				Coins= Coins-200;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed6 = 1;
				PlayerPrefs.SetInt("isPayed6", isPayed6);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 7){
			if(Coins>=225){
				Coins= Coins-225;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed7 = 1;
				PlayerPrefs.SetInt("isPayed7", isPayed7);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 8){
			if(Coins>=250){
				Coins= Coins-250;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed8 = 1;
				PlayerPrefs.SetInt("isPayed8", isPayed8);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 9){
			if(Coins>=275){
				Coins= Coins-275;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed9 = 1;
				PlayerPrefs.SetInt("isPayed9", isPayed9);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 10){
			if(Coins>=300){
				Coins= Coins-300;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed10 = 1;
				PlayerPrefs.SetInt("isPayed10", isPayed10);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 11){
			if(Coins>=325){
				Coins= Coins-325;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed11 = 1;
				PlayerPrefs.SetInt("isPayed11", isPayed11);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 12){
			if(Coins>=350){
				Coins= Coins-350;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed12 = 1;
				PlayerPrefs.SetInt("isPayed12", isPayed12);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 13){
			if(Coins>=375){
				Coins= Coins-375;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed13 = 1;
				PlayerPrefs.SetInt("isPayed13", isPayed13);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}
		if(jno == 14){
			if(Coins>=400){
				Coins= Coins-400;
				cashSound.GetComponent<AudioSource>().Play();
				isPayed14 = 1;
				PlayerPrefs.SetInt("isPayed14", isPayed14);
				PlayerPrefs.SetInt("Coin", Coins);
			} else {
				noMoney.GetComponent<AudioSource>().Play();
			}
		}


	}
}
