/*
 * Reacts to the car's trigger and collision contacts. Tagged objects cost durability stored in
 * PlayerPrefs, add to static coin and hit counters on GameManager, play sounds, and report a loss
 * or win to the GameManager found by tag in Awake. The ChosenCar number selects which durability
 * key is charged, and numbers outside 1 to 5 charge nothing.
 */
using UnityEngine;
using System.Collections;

public class GameLogic : MonoBehaviour
{
	private GameManager manager;
	VPVehicleBase m_vehicle;

	private AudioSource audioSourceCoin;
	private AudioSource audioSourceHit;

	/// <summary>
	/// Makes sure that Win and Finish triggers together call WinGame at most once for this
	/// instance.
	/// </summary>
	private bool WinCalled;

	private ParticleSystem particle1;
	private ParticleSystem particle2;


	private void Awake()
	{
		manager = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		m_vehicle = GetComponent<VPVehicleBase>();

		WinCalled = false;


		// Two separate sources, so a coin sound and a hit sound can play at the same time. Both
		// clips load from Resources.
		audioSourceCoin = gameObject.AddComponent<AudioSource>();
        audioSourceCoin.playOnAwake = false;
        audioSourceCoin.loop = false;
        audioSourceCoin.clip = Resources.Load<AudioClip> ("Audio/coinPickSound");
		
		audioSourceHit = gameObject.AddComponent<AudioSource>();
		audioSourceHit.playOnAwake = false;
		audioSourceHit.loop = false;
		audioSourceHit.clip = Resources.Load<AudioClip> ("Audio/carHit");
	}

	private void OnTriggerEnter(Collider other)
	{
		// A Kill trigger costs 5 durability, e.g. Car2Duration 40 becomes 35, and then calls
		// LostGame.
		if( other.tag == "Kill") {
			switch (PlayerPrefs.GetInt("ChosenCar")) {
			case 1:
				PlayerPrefs.SetInt("Car1Duration",PlayerPrefs.GetInt("Car1Duration") - 5);
				break;
			case 2:
				PlayerPrefs.SetInt("Car2Duration",PlayerPrefs.GetInt("Car2Duration") - 5);
				break;
			case 3:
				PlayerPrefs.SetInt("Car3Duration",PlayerPrefs.GetInt("Car3Duration") - 5);
				break;
			case 4:
				PlayerPrefs.SetInt("Car4Duration",PlayerPrefs.GetInt("Car4Duration") - 5);
				break;
			case 5:
				PlayerPrefs.SetInt("Car5Duration",PlayerPrefs.GetInt("Car5Duration") - 5);
				break;
			default:
				break;
			}

			manager.LostGame();
		}
		else if( other.tag == "Coin") {
            // Retagging keeps this coin from counting again if the trigger is entered a second
            // time.
            other.tag = "Untagged";
            StartCoroutine(ChangeParameterOfCoin(other.gameObject));
			GameManager.inLevelCoin += 1;
			audioSourceCoin.Play();
		}
		else if( other.tag == "Win") {
			if (!WinCalled) {
				WinCalled = true;
				manager.WinGame();
			}

		}
		else if( other.tag == "Finish") {
			if (!WinCalled) {
				WinCalled = true;
				manager.WinGame();
			}
		}
	}

    /// <summary>
    /// Waits about 0.2 seconds of unscaled time, so it still runs when timeScale is 0. It then
    /// refreshes the coin text and starts the pickup animation.
    /// </summary>
    IEnumerator ChangeParameterOfCoin(GameObject coin)
    {
        float i = 0;
        while (i < 0.2f)
        {
            yield return null;
            i += Time.unscaledDeltaTime;
        }


        manager.UpdateCoinText();
        coin.GetComponent<Animator>().SetBool("coinPicked", true);
    }
	/// <summary>
	/// Each collision with an Accident object costs 3 durability and counts one hit.
	/// </summary>
	private void OnCollisionEnter(Collision other) {
		if (other.gameObject.tag == "Accident") {
			UpdateDamage();
			GameManager.hitCount += 1;
			audioSourceHit.Play();
		}
	}

	private void UpdateDamage() {
		switch (PlayerPrefs.GetInt("ChosenCar")) {
		case 1:
			PlayerPrefs.SetInt("Car1Duration",PlayerPrefs.GetInt("Car1Duration") - 3);
			break;
		case 2:
			PlayerPrefs.SetInt("Car2Duration",PlayerPrefs.GetInt("Car2Duration") - 3);
			break;
		case 3:
			PlayerPrefs.SetInt("Car3Duration",PlayerPrefs.GetInt("Car3Duration") - 3);
			break;
		case 4:
			PlayerPrefs.SetInt("Car4Duration",PlayerPrefs.GetInt("Car4Duration") - 3);
			break;
		case 5:
			PlayerPrefs.SetInt("Car5Duration",PlayerPrefs.GetInt("Car5Duration") - 3);
			break;
		default:
			break;
		}

		manager.UpdateInGameDamageBar();
	}


}
