/*
 * Lets the player buy levels of engine, suspension and manouvre for the car whose number is stored
 * under CarToShow, paying with the balance kept under Coin. All progress lives in PlayerPrefs
 * under keys built from the car number and the stat name, such as Car3Suspension. Apart from those
 * keys, the methods share only the upgradeType field and the colour and indicator fields. Each
 * upgrade method checks that the car is owned, tries to buy the next level, plays a sound for the
 * outcome, and then redraws that stat's indicators and the coin text. An unowned car opens the
 * purchase modal instead and returns before any redraw.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MenuManager : MonoBehaviour
{

	/// <summary>
	/// Raises the shown car's engine by one level, from 0 up to 3. Each car has the same price
	/// ladder: 200 coins buys level 1, 300 buys level 2 and 400 buys level 3. Level 3 is the cap,
	/// and at that level a press does nothing.
	/// </summary>
	public void EngineUpgrade ()
	{
		// CarToShow picks which of the five per-car branches runs. A value outside 1 to 5 reaches
		// the default case, so nothing is bought, but the redraw at the end still runs.
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		// The five car cases differ only in the key prefix, Car1 through Car5. A change to prices
		// or levels has to be made in every case, and in each of the three upgrade methods.
		case 1:
			// Only the stored value 1 counts as owned. PlayerPrefs.GetInt returns 0 for a key that
			// was never set, so a car that was never bought fails this check.
			if (PlayerPrefs.GetInt ("Car1") == 1) {
				// The current level selects the price. A missing key reads as 0, so a car that has
				// never been upgraded starts at the 200-coin step.
				switch (PlayerPrefs.GetInt ("Car1Engine")) {
				case 0:

					// The check uses >=, so an exact balance is enough. With Coin = 200 at level
					// 0, the purchase goes through and leaves 0.
					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						// The sound plays before the two writes. The level and the coins change
						// together in this block, so a failed check leaves both unchanged.
						PlayPositive ();
						PlayerPrefs.SetInt ("Car1Engine", 1);
						// Coin is read again here, after the check, and the price is subtracted.
						// Example: Coin 350 at level 0 becomes 150, and Car1Engine becomes 1.
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					// Second step. Example: with 250 coins at level 1, this check fails, the
					// negative sound plays, and the level and the coins stay as they were.
					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car1Engine", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					// Final step. A successful purchase sets the level to 3, which is the highest
					// value the indicators below can show.
					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car1Engine", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				// At the maximum level no sound plays and nothing is charged. The method still
				// falls through to the redraw at the end.
				case 3:
					break;
				// A stored level outside 0 to 3 is ignored the same way: no purchase and no sound.
				default:
					break;
				}
			} else {
				// Marks the pending modal as a purchase of the car itself rather than an upgrade.
				// upgradeType has to be set before OpenModalWindow is called, so that the modal
				// can read it.
				upgradeType = "purchase";
				OpenModalWindow ();

				// The return skips UpdateEngineSection and UpdateCoinText. Nothing changed on this
				// path, so there is nothing to redraw.
				return;
			}
			break;
		// Same flow as car 1, using the Car2 keys.
		case 2:
			if (PlayerPrefs.GetInt ("Car2") == 1) {
				switch (PlayerPrefs.GetInt ("Car2Engine")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car2Engine", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car2Engine", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car2Engine", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		// Same flow, using the Car3 keys.
		case 3:
			if (PlayerPrefs.GetInt ("Car3") == 1) {
				switch (PlayerPrefs.GetInt ("Car3Engine")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car3Engine", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car3Engine", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car3Engine", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		// Same flow, using the Car4 keys.
		case 4:
			if (PlayerPrefs.GetInt ("Car4") == 1) {
				switch (PlayerPrefs.GetInt ("Car4Engine")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car4Engine", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car4Engine", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car4Engine", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		// Same flow, using the Car5 keys.
		case 5:
			if (PlayerPrefs.GetInt ("Car5") == 1) {
				switch (PlayerPrefs.GetInt ("Car5Engine")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car5Engine", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car5Engine", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car5Engine", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		// An unknown car number leaves every stored value untouched.
		default:
			break;
		}
	
		// The engine indicators and the coin text are redrawn after any outcome that does not open
		// the modal, including a failed or maxed-out press. This keeps the screen in step with
		// PlayerPrefs.
		UpdateEngineSection ();
		UpdateCoinText ();
	}

	/// <summary>
	/// Same structure and the same 200, 300 and 400 price ladder as EngineUpgrade, but it reads and
	/// writes the CarNSuspension keys. Every non-modal path ends by redrawing the suspension
	/// section.
	/// </summary>
	public void SuspensionUpgrade ()
	{
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:
			if (PlayerPrefs.GetInt ("Car1") == 1) {
				// The level read here decides both the price and the next stored value. Level 3,
				// or any other value, is left as it is.
				switch (PlayerPrefs.GetInt ("Car1Suspension")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car1Suspension", 1);
						// Coin is re-read after the affordability check. Example: 500 coins at
						// level 0 becomes 300, and Car1Suspension becomes 1.
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car1Suspension", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car1Suspension", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				// The capped level gives no feedback sound and charges nothing.
				case 3:
					break;
				default:
					break;
				}
			} else {
				// For an unowned car, the modal is opened for a purchase instead, and the early
				// return skips the redraw.
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		case 2:
			if (PlayerPrefs.GetInt ("Car2") == 1) {
				switch (PlayerPrefs.GetInt ("Car2Suspension")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car2Suspension", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car2Suspension", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car2Suspension", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		case 3:
			if (PlayerPrefs.GetInt ("Car3") == 1) {
				switch (PlayerPrefs.GetInt ("Car3Suspension")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car3Suspension", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car3Suspension", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car3Suspension", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		case 4:
			if (PlayerPrefs.GetInt ("Car4") == 1) {
				switch (PlayerPrefs.GetInt ("Car4Suspension")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car4Suspension", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car4Suspension", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car4Suspension", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		case 5:
			if (PlayerPrefs.GetInt ("Car5") == 1) {
				switch (PlayerPrefs.GetInt ("Car5Suspension")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car5Suspension", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car5Suspension", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car5Suspension", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		default:
			break;
		}
		
		// Redraws after purchases, refusals and capped presses alike, so the indicators and the
		// balance match what was stored.
		UpdateSuspensionSection ();
		UpdateCoinText ();
	}

	/// <summary>
	/// Third stat, with the same ownership check and the same 200, 300 and 400 ladder. It uses the
	/// CarNManouvre keys, spelled exactly like that, so other code has to read the same spelling to
	/// see these levels.
	/// </summary>
	public void ManouvreUpgrade ()
	{
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:
			if (PlayerPrefs.GetInt ("Car1") == 1) {
				// The level key is spelled Manouvre. A key with a different spelling would count
				// as a separate, never-set value that reads as 0.
				switch (PlayerPrefs.GetInt ("Car1Manouvre")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car1Manouvre", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car1Manouvre", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						// Reaching level 3 here means the case-3 branch ignores any later press
						// for this car.
						PlayerPrefs.SetInt ("Car1Manouvre", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				// At the maximum level, neither sound plays.
				case 3:
					break;
				default:
					break;
				}
			} else {
				// Same purchase redirect as the other stats. The modal opens with upgradeType set
				// to purchase.
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		case 2:
			if (PlayerPrefs.GetInt ("Car2") == 1) {
				switch (PlayerPrefs.GetInt ("Car2Manouvre")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car2Manouvre", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car2Manouvre", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car2Manouvre", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		case 3:
			if (PlayerPrefs.GetInt ("Car3") == 1) {
				switch (PlayerPrefs.GetInt ("Car3Manouvre")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car3Manouvre", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car3Manouvre", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car3Manouvre", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		case 4:
			if (PlayerPrefs.GetInt ("Car4") == 1) {
				switch (PlayerPrefs.GetInt ("Car4Manouvre")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car4Manouvre", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car4Manouvre", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car4Manouvre", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		case 5:
			if (PlayerPrefs.GetInt ("Car5") == 1) {
				switch (PlayerPrefs.GetInt ("Car5Manouvre")) {
				case 0:

					if (PlayerPrefs.GetInt ("Coin") >= 200) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car5Manouvre", 1);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 200);
					} else {
						PlayNegative ();
					}

					break;
				case 1:

					if (PlayerPrefs.GetInt ("Coin") >= 300) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car5Manouvre", 2);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 300);
					} else {
						PlayNegative ();
					}

					break;
				case 2:

					if (PlayerPrefs.GetInt ("Coin") >= 400) {
						PlayPositive ();
						PlayerPrefs.SetInt ("Car5Manouvre", 3);
						PlayerPrefs.SetInt ("Coin", PlayerPrefs.GetInt ("Coin") - 400);
					} else {
						PlayNegative ();
					}

					break;
				case 3:
					break;
				default:
					break;
				}
			} else {
				upgradeType = "purchase";
				OpenModalWindow ();

				return;
			}
			break;
		default:
			break;
		}

		// Redraws the manouvre indicators and then the coin balance, reached only when the modal
		// was not opened.
		UpdateManouvreSection ();
		UpdateCoinText ();
	}

	/// <summary>
	/// Shows the stored engine level of the shown car as three indicators. The first n indicators
	/// get upgradedColor and the rest get notUpgradedColor, so level 2 colours engineUpg1 and
	/// engineUpg2 and leaves engineUpg3 plain.
	/// </summary>
	void UpdateEngineSection ()
	{
		// The same CarToShow value as the upgrade methods selects which car's engine key is
		// displayed.
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:
			switch (PlayerPrefs.GetInt ("Car1Engine")) {
			// Level 0, or a key that was never set, shows all three indicators as not upgraded.
			case 0:

				engineUpg1.color = notUpgradedColor;
				engineUpg2.color = notUpgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			// One purchased level lights only the first indicator.
			case 1:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = notUpgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			// Two levels light the first two indicators.
			case 2:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = upgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			// The maximum level lights all three indicators, which matches the cap of 3 in
			// EngineUpgrade.
			case 3:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = upgradedColor;
				engineUpg3.color = upgradedColor;
			
				break;
			// Any other stored value leaves the indicators as they were last drawn.
			default:
				break;
			}
		
			break;
		// Each car case repeats the same level-to-colour table, switching only the key it reads.
		case 2:
			switch (PlayerPrefs.GetInt ("Car2Engine")) {
			case 0:

				engineUpg1.color = notUpgradedColor;
				engineUpg2.color = notUpgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 1:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = notUpgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 2:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = upgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 3:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = upgradedColor;
				engineUpg3.color = upgradedColor;
			
				break;
			default:
				break;
			}
		
			break;
		case 3:
			switch (PlayerPrefs.GetInt ("Car3Engine")) {
			case 0:

				engineUpg1.color = notUpgradedColor;
				engineUpg2.color = notUpgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 1:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = notUpgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 2:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = upgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 3:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = upgradedColor;
				engineUpg3.color = upgradedColor;
			
				break;
			default:
				break;
			}
			break;
		case 4:
			switch (PlayerPrefs.GetInt ("Car4Engine")) {
			case 0:

				engineUpg1.color = notUpgradedColor;
				engineUpg2.color = notUpgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 1:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = notUpgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 2:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = upgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 3:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = upgradedColor;
				engineUpg3.color = upgradedColor;
			
				break;
			default:
				break;
			}
		
			break;
		case 5:
			switch (PlayerPrefs.GetInt ("Car5Engine")) {
			case 0:

				engineUpg1.color = notUpgradedColor;
				engineUpg2.color = notUpgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 1:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = notUpgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 2:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = upgradedColor;
				engineUpg3.color = notUpgradedColor;
			
				break;
			case 3:

				engineUpg1.color = upgradedColor;
				engineUpg2.color = upgradedColor;
				engineUpg3.color = upgradedColor;
			
				break;
			default:
				break;
			}
		
			break;
		// An unknown car number changes no indicator colours.
		default:
			break;
		}

	}
}
