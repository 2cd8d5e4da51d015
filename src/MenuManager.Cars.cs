/*
 * Builds the car showroom of a menu from the five car prefabs and the saved player data.
 * InitAllCars must run first: it fills car1 to car5 and the twenty-entry wheels array that every
 * other method here reads. The other methods each read PlayerPrefs key "CarToShow" (1 to 5) and
 * update only that car: which car is active, its lock sign, its buy button and price, its body
 * paint and its tire material. Any other value of "CarToShow", including the 0 that GetInt returns
 * for a missing key, matches no case and leaves the scene unchanged. Ownership is read from keys
 * "Car1" to "Car5", where 1 means owned.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MenuManager : MonoBehaviour {
	#region sounds
	/// <summary>
	/// The three sound helpers share the one AudioSource on this object. Setting its clip and
	/// calling Play restarts it, so a new sound cuts off any sound still playing rather than mixing
	/// with it.
	/// </summary>
	void PlayClick()
	{
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();
	}
	void PlayNegative()
	{
		GetComponent<AudioSource>().clip = negative;
		GetComponent<AudioSource>().Play();
	}
	void PlayPositive()
	{
		GetComponent<AudioSource>().clip = positive;
		GetComponent<AudioSource>().Play();
	}
	#endregion

	#region methods

	/// <summary>
	/// Shows or hides the buy button for the displayed car and writes its price into buyCoinText.
	/// The prices rise by 1500 per car: car 2 costs 1500, car 3 costs 3000, up to car 5 at 6000.
	/// Only the label is set here; no coins are checked or spent.
	/// </summary>
	void UpdateAcquiredAndBuy()
	{
		// GetInt returns 0 for a key that was never saved. Such a value, or any value outside 1 to
		// 5, hits no case and leaves the button as it was.
		switch(PlayerPrefs.GetInt("CarToShow"))
		{
		// Car 1 never reads an ownership key and never shows a buy button, even when "Car1" is
		// unset.
		case 1:	buy.SetActive(false); break;
		case 2:
			// An unset "Car2" reads as 0, so the car counts as not owned and the button appears
			// with its price. The same holds for cars 3 to 5 below.
			if(PlayerPrefs.GetInt("Car2") == 1){
				buy.SetActive(false);
			}else{
				buy.SetActive(true);
				buyCoinText.text = "1500";
			}
			break;
		case 3:
			if(PlayerPrefs.GetInt("Car3") == 1){
				buy.SetActive(false);
			}else{
				buy.SetActive(true);
				buyCoinText.text = "3000";
			}
			break;
		case 4:
			if(PlayerPrefs.GetInt("Car4") == 1){
				buy.SetActive(false);
			}else{
				buy.SetActive(true);
				buyCoinText.text = "4500";
			}
			break;
		case 5:
			if(PlayerPrefs.GetInt("Car5") == 1){
				buy.SetActive(false);
			}else{
				buy.SetActive(true);
				buyCoinText.text = "6000";
			}
			break;
		}
	}
	/// <summary>
	/// Turns carLockSign on when the displayed car's key "CarN" is 0 and off when it is 1.
	/// </summary>
	void CheckLockSign()
	{
		// Unlike UpdateAcquiredAndBuy, car 1 also reads its own key here. A fresh save with no
		// "Car1" key therefore shows car 1 as locked while hiding its buy button.
		switch(PlayerPrefs.GetInt("CarToShow"))
		{
		case 1:
			// The inner switch has cases only for 0 and 1. Any other stored value leaves the lock
			// sign in whatever state the previous car left it.
			switch(PlayerPrefs.GetInt("Car1"))
			{	case 1: carLockSign.SetActive(false); break;	case 0: carLockSign.SetActive(true); break;	}
			break;
		case 2:
			switch(PlayerPrefs.GetInt("Car2"))
			{	case 1: carLockSign.SetActive(false); break;	case 0: carLockSign.SetActive(true); break;	}
			break;
		case 3:
			switch(PlayerPrefs.GetInt("Car3"))
			{	case 1: carLockSign.SetActive(false); break;	case 0: carLockSign.SetActive(true); break;	}
			break;
		case 4:
			switch(PlayerPrefs.GetInt("Car4"))
			{	case 1: carLockSign.SetActive(false); break;	case 0: carLockSign.SetActive(true); break;	}
			break;
		case 5:
			switch(PlayerPrefs.GetInt("Car5"))
			{	case 1: carLockSign.SetActive(false); break;	case 0: carLockSign.SetActive(true); break;	}
			break;
		}
	}
	/// <summary>
	/// Must run before the other methods in this file, because they dereference car1 to car5 and
	/// index wheels without checks.
	/// </summary>
	void InitAllCars()	//init all cars
	{
		// All five cars are spawned at the same position and rotation, taken from carPosTransform,
		// so they overlap. VisibleCarToShow later leaves only one active.
		car1 = Instantiate(Resources.Load("Cars/Visual/Car1"), carPosTransform.position, carPosTransform.rotation) as GameObject;
		car2 = Instantiate(Resources.Load("Cars/Visual/Car2"), carPosTransform.position, carPosTransform.rotation) as GameObject;
		car3 = Instantiate(Resources.Load("Cars/Visual/Car3"), carPosTransform.position, carPosTransform.rotation) as GameObject;
		car4 = Instantiate(Resources.Load("Cars/Visual/Car4"), carPosTransform.position, carPosTransform.rotation) as GameObject;
		// Only car 2 is moved after spawning, lowered by 0.35 units on Y. This sets its resting
		// height apart from the shared spawn point.
		car2.transform.position -= new Vector3(0, 0.35f, 0);
		car5 = Instantiate(Resources.Load("Cars/Visual/Car5"), carPosTransform.position, carPosTransform.rotation) as GameObject;
		// Wheels are stored four per car in the order FR, FL, RR, RL, so car n uses indices 4(n-1)
		// to 4(n-1)+3. For car 3 that is 8 to 11, the range UpdateCarTire uses. The array must
		// already hold at least 20 slots, and each prefab must have children with these exact
		// names.
		wheels[0] = car1.transform.FindChild("FR").gameObject;		wheels[1] = car1.transform.FindChild("FL").gameObject;
		wheels[2] = car1.transform.FindChild("RR").gameObject;		wheels[3] = car1.transform.FindChild("RL").gameObject;
		wheels[4] = car2.transform.FindChild("FR").gameObject;		wheels[5] = car2.transform.FindChild("FL").gameObject;
		wheels[6] = car2.transform.FindChild("RR").gameObject;		wheels[7] = car2.transform.FindChild("RL").gameObject;
		wheels[8] = car3.transform.FindChild("FR").gameObject;		wheels[9] = car3.transform.FindChild("FL").gameObject;
		wheels[10] = car3.transform.FindChild("RR").gameObject;		wheels[11] = car3.transform.FindChild("RL").gameObject;
		wheels[12] = car4.transform.FindChild("FR").gameObject;		wheels[13] = car4.transform.FindChild("FL").gameObject;
		wheels[14] = car4.transform.FindChild("RR").gameObject;		wheels[15] = car4.transform.FindChild("RL").gameObject;
		wheels[16] = car5.transform.FindChild("FR").gameObject;		wheels[17] = car5.transform.FindChild("FL").gameObject;
		wheels[18] = car5.transform.FindChild("RR").gameObject;		wheels[19] = car5.transform.FindChild("RL").gameObject;

	}
	/// <summary>
	/// Applies the saved paint choice (1 to 4) from key "CarNTexture" to the displayed car. Values
	/// 0 or above 4, including a missing key, keep the material the prefab came with.
	/// </summary>
	void UpdateCarTexture()
	{
		switch(PlayerPrefs.GetInt("CarToShow"))
		{
		case 1:
			switch(PlayerPrefs.GetInt("Car1Texture"))
			{
			case 1:
				// Car 1 differs from the other cars. It keeps its material and only swaps the
				// _MainTex texture on material slot 0, loading a Texture from Textures/Car1/N.
				car1.transform.FindChild("Body").GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Resources.Load("Textures/Car1/1") as Texture); break;
			case 2:
				car1.transform.FindChild("Body").GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Resources.Load("Textures/Car1/2") as Texture); break;
			case 3:
				car1.transform.FindChild("Body").GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Resources.Load("Textures/Car1/3") as Texture); break;
			case 4:
				car1.transform.FindChild("Body").GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Resources.Load("Textures/Car1/4") as Texture); break;
			}
			break;
		case 2:
			switch(PlayerPrefs.GetInt("Car2Texture"))
			{
			// For cars 2 to 5 the loaded resource is a whole Material that replaces one slot. The
			// slot differs per model: 5 for car 2, 0 for car 3, 3 for car 5, and 4 on the body
			// plus 1 on the tail for car 4.
			case 1:{	Material[] tempMaterials = car2.transform.FindChild("Body").GetComponent<Renderer>().materials;
					// The slot index must exist in the body renderer's material array, or the
					// write throws an index exception.
					tempMaterials[5] = Resources.Load("Textures/Car2/1") as Material;
					// Renderer.materials returns a copy of the array, so changing tempMaterials
					// alone has no visible effect. Assigning the array back is the step that
					// applies the new material.
					car2.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;	break;	}
			case 2:{	Material[] tempMaterials = car2.transform.FindChild("Body").GetComponent<Renderer>().materials;
					tempMaterials[5] = Resources.Load("Textures/Car2/2") as Material;
					car2.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;	break;	}
			case 3:{	Material[] tempMaterials = car2.transform.FindChild("Body").GetComponent<Renderer>().materials;
					tempMaterials[5] = Resources.Load("Textures/Car2/3") as Material;
					car2.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;	break;	}
			case 4:{	Material[] tempMaterials = car2.transform.FindChild("Body").GetComponent<Renderer>().materials;
					tempMaterials[5] = Resources.Load("Textures/Car2/4") as Material;
					car2.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;	break;	}
			}
			break;
		case 3:
			switch(PlayerPrefs.GetInt("Car3Texture"))
			{
			case 1:{	Material[] tempMaterials = car3.transform.FindChild("Body").GetComponent<Renderer>().materials;
				// Car 3 replaces slot 0, the first material of its body.
				tempMaterials[0] = Resources.Load("Textures/Car3/1") as Material;
				car3.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;break;	}
			case 2:{	Material[] tempMaterials = car3.transform.FindChild("Body").GetComponent<Renderer>().materials;
				tempMaterials[0] = Resources.Load("Textures/Car3/2") as Material;
					car3.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;break;	}
			case 3:{	Material[] tempMaterials = car3.transform.FindChild("Body").GetComponent<Renderer>().materials;
					tempMaterials[0] = Resources.Load("Textures/Car3/3") as Material;
					car3.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;break;	}
			case 4:{	Material[] tempMaterials = car3.transform.FindChild("Body").GetComponent<Renderer>().materials;
					tempMaterials[0] = Resources.Load("Textures/Car3/4") as Material;
					car3.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;break;	}
			}
			break;
		case 4:
			switch(PlayerPrefs.GetInt("Car4Texture"))
			{
			case 1:{	Material[] tempMaterials = car4.transform.FindChild("Body").GetComponent<Renderer>().materials;
					// Car 4 paints two renderers. Both the Body and the Tail child are read,
					// changed and assigned back, so both parts end up with the same material.
					Material[] tempMaterials2 = car4.transform.FindChild("Tail").GetComponent<Renderer>().materials;
					tempMaterials[4] = Resources.Load("Textures/Car4/1") as Material;
					// The same resource path goes into the tail's slot 1 and the body's slot 4, so
					// the tail always matches the body colour.
					tempMaterials2[1] = Resources.Load("Textures/Car4/1") as Material;
					car4.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;
					car4.transform.FindChild("Tail").GetComponent<Renderer>().materials = tempMaterials2; break;	}
			case 2:{	Material[] tempMaterials = car4.transform.FindChild("Body").GetComponent<Renderer>().materials;
					Material[] tempMaterials2 = car4.transform.FindChild("Tail").GetComponent<Renderer>().materials;
					tempMaterials[4] = Resources.Load("Textures/Car4/2") as Material;
					tempMaterials2[1] = Resources.Load("Textures/Car4/2") as Material;
					car4.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;
					car4.transform.FindChild("Tail").GetComponent<Renderer>().materials = tempMaterials2; break;	}
			case 3:{	Material[] tempMaterials = car4.transform.FindChild("Body").GetComponent<Renderer>().materials;
					Material[] tempMaterials2 = car4.transform.FindChild("Tail").GetComponent<Renderer>().materials;
					tempMaterials[4] = Resources.Load("Textures/Car4/3") as Material;
					tempMaterials2[1] = Resources.Load("Textures/Car4/3") as Material;
					car4.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;
					car4.transform.FindChild("Tail").GetComponent<Renderer>().materials = tempMaterials2; break;	}
			case 4:{	Material[] tempMaterials = car4.transform.FindChild("Body").GetComponent<Renderer>().materials;
					Material[] tempMaterials2 = car4.transform.FindChild("Tail").GetComponent<Renderer>().materials;
					tempMaterials[4] = Resources.Load("Textures/Car4/4") as Material;
					tempMaterials2[1] = Resources.Load("Textures/Car4/4") as Material;
					car4.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials;
					car4.transform.FindChild("Tail").GetComponent<Renderer>().materials = tempMaterials2; break;	}
			}
			break;
		case 5:
			switch(PlayerPrefs.GetInt("Car5Texture"))
			{
			// Car 5 replaces slot 3 of its body materials. Like the other cars, the array is
			// assigned back after the change.
			case 1:{	Material[] tempMaterials = car5.transform.FindChild("Body").GetComponent<Renderer>().materials;
					tempMaterials[3] = Resources.Load("Textures/Car5/1") as Material;
					car5.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials; break;	}
			case 2:{	Material[] tempMaterials = car5.transform.FindChild("Body").GetComponent<Renderer>().materials;
					tempMaterials[3] = Resources.Load("Textures/Car5/2") as Material;
					car5.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials; break;	}
			case 3:{	Material[] tempMaterials = car5.transform.FindChild("Body").GetComponent<Renderer>().materials;
					tempMaterials[3] = Resources.Load("Textures/Car5/3") as Material;
					car5.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials; break;	}
			case 4:{	Material[] tempMaterials = car5.transform.FindChild("Body").GetComponent<Renderer>().materials;
					tempMaterials[3] = Resources.Load("Textures/Car5/4") as Material;
					car5.transform.FindChild("Body").GetComponent<Renderer>().materials = tempMaterials; break;	}
			}
			break;
		}
	}
	/// <summary>
	/// Gives all four wheels of the displayed car the material TireMaterials/N, where N is the
	/// value (1 to 4) saved under "CarNTire". Unset or out-of-range values change nothing.
	/// </summary>
	void UpdateCarTire()
	{
		// The car number picks a block of four wheels: car 1 uses indices 0 to 3, car 2 uses 4 to
		// 7, and so on. This layout comes from the fill order in InitAllCars.
		switch(PlayerPrefs.GetInt("CarToShow"))
		{
		case 1:
			switch(PlayerPrefs.GetInt("Car1Tire"))
			{
			// Setting Renderer.material gives each wheel its own copy of the loaded material. The
			// four wheels therefore do not share one material object.
			case 1: {	wheels[0].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[1].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[2].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[3].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material; break;	}
			case 2: {	wheels[0].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[1].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[2].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[3].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material; break;	}
			case 3: {	wheels[0].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[1].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[2].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[3].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material; break;	}
			case 4: {	wheels[0].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[1].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[2].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[3].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material; break;	}
			}break;
		case 2:
			switch(PlayerPrefs.GetInt("Car2Tire"))
			{
			// Car 2's wheels start at index 4 because car 1 takes the first four slots. Cars 3 to
			// 5 follow in blocks of four: 8, 12 and 16.
			case 1: {	wheels[4].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[5].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[6].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[7].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material; break;	}
			case 2: {	wheels[4].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[5].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[6].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[7].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material; break;	}
			case 3: {	wheels[4].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[5].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[6].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[7].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material; break;	}
			case 4: {	wheels[4].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[5].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[6].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[7].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material; break;	}
			}break;
		case 3:
			switch(PlayerPrefs.GetInt("Car3Tire"))
			{
			case 1: {	wheels[8].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[9].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[10].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[11].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material; break;	}
			case 2: {	wheels[8].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[9].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[10].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[11].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material; break;	}
			case 3: {	wheels[8].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[9].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[10].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[11].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material; break;	}
			case 4: {	wheels[8].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[9].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[10].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[11].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material; break;	}
			}break;
		case 4:
			switch(PlayerPrefs.GetInt("Car4Tire"))
			{
			case 1: {	wheels[12].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[13].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[14].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[15].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material; break;	}
			case 2: {	wheels[12].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[13].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[14].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[15].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material; break;	}
			case 3: {	wheels[12].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[13].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[14].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[15].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material; break;	}
			case 4: {	wheels[12].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[13].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[14].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[15].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material; break;	}
			}break;
		case 5:
			switch(PlayerPrefs.GetInt("Car5Tire"))
			{
			case 1: {	wheels[16].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[17].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[18].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material;
						wheels[19].GetComponent<Renderer>().material = Resources.Load("TireMaterials/1") as Material; break;	}
			case 2: {	wheels[16].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[17].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[18].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material;
						wheels[19].GetComponent<Renderer>().material = Resources.Load("TireMaterials/2") as Material; break;	}
			case 3: {	wheels[16].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[17].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[18].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material;
						wheels[19].GetComponent<Renderer>().material = Resources.Load("TireMaterials/3") as Material; break;	}
			case 4: {	wheels[16].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[17].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[18].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material;
						wheels[19].GetComponent<Renderer>().material = Resources.Load("TireMaterials/4") as Material; break;	}
			}break;
		}
	}
	/// <summary>
	/// Activates only the car named by "CarToShow" and deactivates the other four, so the
	/// overlapping spawned cars do not show at once.
	/// </summary>
	void VisibleCarToShow()	//activate only choosen car, if bought - chose as a current car
	{
		// Each case sets all five active flags itself, so switching from any car to any other
		// leaves only one visible. A value outside 1 to 5 changes no visibility and writes
		// nothing.
		switch(PlayerPrefs.GetInt("CarToShow"))
		{
		case 1:
			car1.SetActive (true);		car2.SetActive (false);
			car3.SetActive (false);		car4.SetActive (false);
			car5.SetActive(false);
			// "ChosenCar" is written only when the displayed car is owned. Viewing a locked car
			// keeps the last owned car as the chosen one.
			if(PlayerPrefs.GetInt("Car1")==1)
			{
				// Car 1 is chosen here only when "Car1" equals 1. An unsaved "Car1" reads as 0 and
				// leaves "ChosenCar" unchanged.
				PlayerPrefs.SetInt("ChosenCar", 1);
			}	break;
		case 2:
			car1.SetActive (false);		car2.SetActive (true);
			car3.SetActive (false);		car4.SetActive (false);
			car5.SetActive(false);
			if(PlayerPrefs.GetInt("Car2")==1)
			{
				PlayerPrefs.SetInt("ChosenCar", 2);
			}	break;
		case 3:
			car1.SetActive (false);		car2.SetActive (false);
			car3.SetActive (true);		car4.SetActive (false);
			car5.SetActive(false);
			if(PlayerPrefs.GetInt("Car3")==1)
			{
				PlayerPrefs.SetInt("ChosenCar", 3);
			}	break;
		case 4:
			car1.SetActive (false);		car2.SetActive (false);
			car3.SetActive (false);		car4.SetActive (true);
			car5.SetActive(false);
			if(PlayerPrefs.GetInt("Car4")==1)
			{
				PlayerPrefs.SetInt("ChosenCar", 4);
			}	break;
		case 5:
			car1.SetActive (false);		car2.SetActive (false);
			car3.SetActive (false);		car4.SetActive (false);
			car5.SetActive(true);
			if(PlayerPrefs.GetInt("Car5")==1)
			{
				PlayerPrefs.SetInt("ChosenCar", 5);
			}	break;
		}
	}
	#endregion
}
