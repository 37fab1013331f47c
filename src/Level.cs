using UnityEngine;
using System.Collections.Generic;

public class Level : MonoBehaviour {
	public static Level manager;

	int totalDistance;
	public int level;
	public int water;
	public int levelTheme;
	int lifeCount;

	public GameObject snow;

	public int tutorial;

	string[] levelName = new string[]{"Basic", "Desert", "Desert w/ aslphalt road", "Snow", "Basic w/ red road", "Basic w/ pine trees", "Basic w/ brown road", "Desert w/ trees", "Halloween"};

	public List<Transform> levelGarbage = new List<Transform>();
	public List<Transform> levelEverything = new List<Transform>();
	int animalChance = 5;

	void Awake (){
		if (PlayerPrefs.GetInt("newTutorial") == 0){
			tutorial = 1;
		}

		manager = GetComponent<Level>();
		lifeCount = Prime31.P31Prefs.getInt("life");
	}

	void Start (){
		// Theme index is chosen by character id and must stay within every per-theme array
		// (terrainMaterial, wall, tree, bush, outsideTrees, animal) and levelName.
		if (Game.chosenChar == 45 || Game.chosenChar == 40 || Game.chosenChar == 1 || Game.chosenChar == 18 || Game.chosenChar == 23){
			levelTheme = 3;
			snow.SetActive(true);
		}
		else if (Game.chosenChar == 39 || Game.chosenChar == 24 || Game.chosenChar == 21 || Game.chosenChar == 13 || Game.chosenChar == 5){
			levelTheme = 2;
		}
		else if (Game.chosenChar == 31 || Game.chosenChar == 25 || Game.chosenChar == 7 || Game.chosenChar == 19 || Game.chosenChar == 12){
			levelTheme = 1;
		}
		else if (Game.chosenChar == 11 || Game.chosenChar == 4){
			levelTheme = 4;
		}
		else if (Game.chosenChar == 37 || Game.chosenChar == 33 || Game.chosenChar == 32 || Game.chosenChar == 16 || Game.chosenChar == 17){
			levelTheme = 5;
		}
		else if (Game.chosenChar == 38 || Game.chosenChar == 36){
			levelTheme = 6;
		}
		else if (Game.chosenChar == 34 || Game.chosenChar == 35){
			levelTheme = 7;
		}
		else if (Game.chosenChar == 41 || Game.chosenChar == 42 || Game.chosenChar == 43 || Game.chosenChar == 44){
			levelTheme = 8;
		}
		else{
			levelTheme = 0;
		}

		// Theme 8 also swaps the skybox and recolours the first two child lights, so this object
		// needs at least two children with Light components.
		if (levelTheme == 8){
			RenderSettings.skybox = altSkybox[1];
			transform.GetChild (0).GetComponent<Light>().color = nightColor[0];
			transform.GetChild (1).GetComponent<Light>().color = nightColor[1];
		}

		// Five segments are laid up front so the course already reaches 150 units ahead before
		// play begins.
		NewLevel ();
		NewLevel ();
		NewLevel ();
		NewLevel ();
		NewLevel ();

		//ANALYTICS CODE FOR WHICH LEVEL THEME AND SCENARIO THEME ARE USED
		if (GoogleAnalytics.manager != null){
			GoogleAnalytics.manager.LogEvent (new EventHitBuilder().SetEventCategory ("Played scenario").SetEventAction (levelName[levelTheme]));
		}
		//ANALYTICS CODE
	}

	/// <summary>
	/// Create all the elements of the level
	/// </summary>
	public void NewLevel (){
		// Each call lays one 30-unit segment; everything in it is placed relative to totalDistance
		// - 30, its start. After five calls in Start, totalDistance is 150.
		totalDistance += 30;
		NewTrack ();

		if (tutorial == 0){
			NewNPC ();
		}

		NewObstacles ();
		NewCoins ();

		// Level-ups and specials only happen once the run has started; before that, segments carry
		// only track, NPCs, obstacles and coins.
		if (Game.manager.started){
			// Level-up fires every 25 timer seconds starting at 20: at 20, 45, 70 and so on.
			if (Timer.secondsCount >= levelUpCount){
				NewLevelUp ();

				manager.level++;
				levelUpCount += 25;
				
				// Animal odds rise with each level-up, from 1 in 5 down to a floor of 1 in 2.
				if (animalChance > 2){
					animalChance--;
				}
			}

			NewSpecial ();
		}

		// levelEverything holds the newTrack last set by NewTrack; on a recycled track this is
		// still the previous instantiated one.
		levelEverything.Add (newTrack);
		// Reset per segment so the NewSpecial check counts only this segment's obstacles.
		obstacleCount = 0;
	}

	/// <summary>
	/// Add to all elements to the trash
	/// </summary>
	/// <param name="garbageItem">Garbage item.</param>
	public void AddToGarbage (Transform garbageItem){
		// Pooled items are disabled and kept here; each New* method searches this list by tag
		// before instantiating.
		garbageItem.gameObject.SetActive (false);
		levelGarbage.Add (garbageItem);
	}

	public Transform levelUp;
	Transform newLevelUp;
	int nextTheme;
	void NewLevelUp (){
		bool waitRecicle = false;

		//gets the object from the trash, if possible
		if (levelGarbage.Count > 0){
			for (int i = 0; i < levelGarbage.Count; i++){
				if (levelGarbage[i].tag == "levelUp"){
					levelGarbage[i].gameObject.SetActive(true);
					levelGarbage[i].position = new Vector3 (0, 0, totalDistance - 30);

					// Removing inside the loop is fine only because the loop breaks right after.
					levelGarbage.Remove (levelGarbage[i]);
					waitRecicle = true;

					break;
				}
			}
		}

		if (!waitRecicle){
			newLevelUp = Instantiate (levelUp, new Vector3 (0, 0, totalDistance - 30), Quaternion.Euler (0, 180, 0));
		}

		// Set here, but NewSpecial overwrites it from the distance check before reading it.
		canSpawnSpecial = true;

		//if the player changed the level, so the mushroom and coins rarity are set to be more rare
		if (level >= specialsCount){
			mushroomCount = 0;
			doubleCoinsCount = 0;

			specialsCount = level + 2;
		}

		//new theme for level
		switch (levelTheme){
			case 0:
				nextTheme = 6;
				break;
			case 1:
				nextTheme = 2;
				break;
			case 2:
				nextTheme = 7;
				break;
			case 3:
				snow.GetComponent<ParticleSystem>().loop = false;
				nextTheme = 5;
				break;
			case 4:
				nextTheme = 0;
				break;
			case 5:
				nextTheme = 4;
				break;
			case 6:
				nextTheme = 7;
				break;
			case 7:
				nextTheme = 1;
				break;
			case 8:
				nextTheme = 8;
				break;
		}

		// The new theme applies from the next segment, since this runs after the current track is
		// laid.
		levelTheme = nextTheme;
	}

	/// <summary>
	/// Adiciona nova faixa na pista
	/// </summary>
	public Transform[] trackLayout = new Transform[6];
	public Material[] terrainMaterial = new Material[2];
	Transform newTrack;
	int trackStyle;
	string trackTag;
	int nextTrack;
	void NewTrack (){
		bool waitRecicle = false;

		// Track style was picked at the end of the previous call, so the water check there already
		// knew which track came next.
		trackStyle = nextTrack;

		//chose which tag the track going to have, for easier recicling

		if (trackStyle == 0){
			trackTag = "trackA";

			if (tutorial == 0){
				NewPhotographer ();
			}

			NewAnimal ();
		}
		if (trackStyle == 1){
			trackTag = "trackF";
		}
		else if (trackStyle == 2){
			trackTag = "trackB";
		}
		else if (trackStyle == 3){
			trackTag = "trackC";
		}
		else if (trackStyle == 4){
			trackTag = "trackE";

			NewAnimal ();
		}
		//chose which tag the track going to have, for easier recicling

		//gets the object from the trash, if possible
		if (levelGarbage.Count > 0){
			for (int i = 0; i < levelGarbage.Count; i++){
				if (levelGarbage[i].tag == trackTag){
					//check if the recicled object if the same color, if it isn't use the main material
					if (levelGarbage[i].GetComponent<Renderer>().sharedMaterial != terrainMaterial[levelTheme]){
						waitRecicle = false;
					}
					//if it is, re-enable it
					else{
						levelGarbage[i].gameObject.SetActive (true);
						levelGarbage[i].position = new Vector3 (0, 0, totalDistance - 30);
						levelGarbage.Remove (levelGarbage[i]);

						waitRecicle = true;

						break;
					}
				}
			}
		}

		// Walls, trees, decoration and the destroyer are children of the track, so they are
		// created only with a new track and come back with a recycled one.
		if (!waitRecicle){
			newTrack = Instantiate (trackLayout[trackStyle], new Vector3 (0, 0, totalDistance - 30), Quaternion.identity);
			newTrack.GetComponent<Renderer>().material = terrainMaterial[levelTheme];

			NewDestroyer ();

			//crossings has no trees, walls or decorations. This extra code is here in terms of optimization, to instatiate less elements that aren't used
			if (trackStyle != 1){
				NewTrees ();
				NewWalls ();
				NewDecoration ();
			}
		}

		//chose which track will be used in the next calling of the level creation
		while (nextTrack == trackStyle || (trackStyle > 1 && trackStyle < 4 && nextTrack > 1 && nextTrack < 4)){
			nextTrack = Random.Range (0, trackLayout.Length);
		}

		//tutorial limitation for track types
		if (tutorial == 1){
			nextTrack = 0;
		}

		//water will be calling only for certain paths as it would be a mistakе if the cars had an opportunity to appear on top of the characters
		if (nextTrack != 2 && nextTrack != 3){
			NewWater ();
		}
	}

	public Material[] altSkybox = new Material[2];
	public Color[] nightColor = new Color[2];

	/// <summary>
	/// Adiciona nova faixa na parte da frente, que reseta a pista
	/// </summary>
	public Transform levelDestroyer;
	void NewDestroyer (){
		Transform newDestroyer = Instantiate (levelDestroyer);
		newDestroyer.parent = newTrack;
		// Sits 30 units ahead of its track's origin.
		newDestroyer.localPosition = new Vector3 (0, 0, 30);
	}

	/// <summary>
	/// Adiciona as paredes que limitam as decorações
	/// </summary>
	public Transform[] wall = new Transform[2];
	Transform newWall;
	void NewWalls (){
		//creation
		newWall = Instantiate (wall[levelTheme]);
		newWall.parent = newTrack;
		newWall.localPosition = new Vector3 (0, 0, 0);
		//creation
	}

	/// <summary>
	/// Adiciona arvores, arbustos, nas sobrinhas
	/// </summary>
	public Transform[] outsideTrees = new Transform[1];
	Transform newOutsideTree;
	public Transform[] bush = new Transform[2];
	Transform newBush;
	public Transform[] tree = new Transform[2];
	Transform newtree;
	float[] plantRotations = new float[]{0f, 90f, 180f};
	void NewTrees (){
		// One or two trees per side; Random.Range with ints excludes the upper bound.
		int plantCount = Random.Range (1, 3);

		//all levels have the outside trees stump, except the 2 desert levels
		if (levelTheme != 1 && levelTheme != 2){
			newOutsideTree = Instantiate (outsideTrees[levelTheme]);
			newOutsideTree.parent = newTrack;
			newOutsideTree.localPosition = new Vector3 (0, 0, 0);
		}

		//creation of trees
		for (int i = 0; i < plantCount; i++){
			newtree = Instantiate (tree[levelTheme]);
			newtree.parent = newTrack;
			newtree.localPosition = new Vector3 (Random.Range (-6, -16), 0f, Random.Range (-12, 12));
			// Z scale copies the old X scale, not the new random one.
			newtree.localScale = new Vector3 (Random.Range (0.75f, 1f), Random.Range (0.75f, 1.25f), newtree.localScale.x);
			int randomPosition = Random.Range (0, 3);
			newtree.localRotation = Quaternion.Euler (0, plantRotations[randomPosition], 0);
		}

		//creation of trees
		for (int i = 0; i < plantCount; i++){
			newtree = Instantiate (tree[levelTheme]);
			newtree.parent = newTrack;
			newtree.localPosition = new Vector3 (Random.Range (6, 16), 0f, Random.Range (-12, 12));
			newtree.localScale = new Vector3 (Random.Range (0.75f, 1f), Random.Range (0.75f, 1.25f), newtree.localScale.x);
			int randomPosition = Random.Range (0, 3);
			newtree.localRotation = Quaternion.Euler (0, plantRotations[randomPosition], 0);
		}

		//creation of bushes
		for (int i = 0, count = Random.Range (0, 3); i < count; i++){
			// Bush X is either -6..-11 or 6..11, picked at random.
			float[] bushPosition = new float[]{Random.Range (-6, -12), Random.Range (6, 12)};

			newBush = Instantiate (bush[levelTheme]);
			newBush.parent = newTrack;
			newBush.localPosition = new Vector3 (bushPosition[Random.Range (0, 2)], 0, Random.Range (-8, 8));
			float bushWidth = Random.Range (0.5f, 1f); 
			newBush.localScale = new Vector3 (bushWidth, Random.Range (0.5f, 1f), bushWidth);
		}
	}

	/// <summary>
	/// Adiciona decorações aleatoras na sobrinha
	/// </summary>
	public Transform[] decoLayout = new Transform[3];
	Transform newDeco;
	void NewDecoration (){
		//this layout will only spawn on the left side
		newDeco = Instantiate (decoLayout[Random.Range (0, decoLayout.Length)]);
		newDeco.parent = newTrack;
		newDeco.localPosition = new Vector3 (0, 0, 0);
	}

	/// <summary>
	/// Adiciona novos obstáculos na pista
	/// </summary>
	public Transform[] obstacle = new Transform[2];
	int obstacleCount;
	Transform newObstacle;
	float[] obstacleZ = new float[]{-9.25f, 0, 9.25f};
	int minimumObQuantity = 1;
	void NewObstacles (){
		//1 path
		if (trackStyle < 3){
			PutObstacle (0);
			PutObstacle (-2);

				//minimum quantity check
				if (level > 0 && obstacleCount < minimumObQuantity){
					PutObstacle (0);
					PutObstacle (-2);
				}
				//minimum quantity check
		}
		//2 path
		if (trackStyle < 2 || trackStyle == 3){
			PutObstacle (2);
			
			//minimum quantity check
			if (level > 0 && obstacleCount < minimumObQuantity){
				PutObstacle (2);
			}
			//minimum quantity check
		}

		wallCount = 0;
	}

	//random number that selects the obstacle type
	int randomObstacle;
	//the previous chosen obstacle of will be remembered 
	int lastObstacle;
	//each street path can have only 1 wall as enough
	int wallCount;
	void PutObstacle (int xPosition){
		//this loop serves so different numbers of obstacles can spanw
		int quantity = Random.Range (0, 3);
		for (int i = 0; i < quantity; i++){
			bool waitRecicle = false;

			//wall spawn, beginning the level
			if (level > 2 && wallCount == 0 && trackStyle < 2 && xPosition != 0){
				randomObstacle = Random.Range (0, 2);
			}
			else{
				randomObstacle = 0;
			}

			//sets for only 1 wall each path
			if (randomObstacle == 1){
				wallCount++;
			}

			lastObstacle = randomObstacle;
			//wall spawn, beginning the level

			//checking if the chosen obstacle is in the trash
			if (levelGarbage.Count > 0){
				for (int j = 0; j < levelGarbage.Count; j++){
					if (levelGarbage[j].tag == "obstacle" + randomObstacle){
						newObstacle = levelGarbage[j];
						newObstacle.gameObject.SetActive (true);
						levelGarbage.Remove (newObstacle);
						obstacleCount++;
						waitRecicle = true;

						break;
					}
				}
			}

			//if it isn't, create a new one
			if (!waitRecicle){
				newObstacle = Instantiate (obstacle[randomObstacle]);
				obstacleCount++;
			}
			
			//when enabled, the path position and a random number it's sum to the obstacle 
			newObstacle.localPosition = new Vector3(xPosition, 0, obstacleZ[Random.Range (0, 3)] + totalDistance - 30);
		}
	}

	/// <summary>
	/// Adiciona animal na pista
	/// </summary>
	public Transform[] animal = new Transform[4];
	float[] animalPosition = new float[]{-4f, 4f};
	float[] animalRotation = new float[]{90f, -90f};
	void NewAnimal (){
		bool waitRecicle = false;
		// Odds are 1 in animalChance, which is 5 at first and drops to a floor of 2.
		int animalRoll = Random.Range (0, animalChance);

		//chance to create one
		if (animalRoll == 0 && Game.manager.started){
			//positioning
			int randomPosition = Random.Range (0, 2);
			
			//obtaining from trash
			if (levelGarbage.Count > 0){
				for (int i = 0; i < levelGarbage.Count; i++){
					if (levelGarbage[i].tag == "animal"){
						levelGarbage[i].gameObject.SetActive (true);
						// Recycled animals use any pooled one, not one matching the current theme.
						levelGarbage[i].position = new Vector3 (animalPosition[randomPosition], 1f, totalDistance - 15);
						levelGarbage[i].rotation = Quaternion.Euler (0, animalRotation[randomPosition], 0);
						levelGarbage.Remove (levelGarbage[i]);

						waitRecicle = true;
						break;
					}
				}
			}
			
			if (!waitRecicle){
				//creation
				Transform newAnimal = Instantiate (animal[levelTheme]);
				newAnimal.position = new Vector3 (animalPosition[randomPosition], 1f, totalDistance -15);
				newAnimal.rotation = Quaternion.Euler (0, animalRotation[randomPosition], 0);
			}
		}
	}

	/// <summary>
	/// Adiciona o ajudante com água
	/// </summary>
	public Transform waterBoy;
	Transform newWaterboy;
	bool canSpawnWater = true;
	float[] waterPosition = new float[]{-3.5f, 3.5f};
	void NewWater (){
		if (Game.manager.started){
			NewLife ();
		}

		bool waitRecicle = false;

		//check if the character has water asset, also chance to appear and a limitation with the character's head, he also can't change the character height of the character (because of the limitation of this character area)
		if (Game.chosenChar != 7 && Game.chosenChar != 9 && Game.chosenChar != 41 && Game.chosenChar != 43 && canSpawnWater && Energy.size.y < 0.8f){
			//positioning
			int randomPosition = Random.Range (0, 2);
			
			//obtaining from trash
			if (levelGarbage.Count > 0){
				for (int i = 0; i < levelGarbage.Count; i++){
					if (levelGarbage[i].tag == "waterboy"){
						newWaterboy = levelGarbage[i];
						newWaterboy.gameObject.SetActive (true);
						// Placed 60 units back, one segment behind the start of the one being
						// laid.
						newWaterboy.position = new Vector3 (waterPosition[randomPosition], -0.05f, totalDistance - 60);
						// Re-enables a nested child that may have been turned off during the
						// previous use.
						newWaterboy.GetChild (0).GetChild (0). GetChild (0).GetChild (1).GetChild (0).gameObject.SetActive (true);
						levelGarbage.Remove (newWaterboy);
						
						waitRecicle = true;
						break;
					}
				}
			}
			
			if (!waitRecicle){
				//creation
				newWaterboy = Instantiate (waterBoy, new Vector3 (waterPosition[randomPosition], -0.05f, totalDistance - 60), Quaternion.identity);
			}
			
			//flips the waterboy
			if (randomPosition == 1){
				newWaterboy.localScale = new Vector3 (1, newWaterboy.localScale.y, newWaterboy.localScale.z);
			}
			else{
				newWaterboy.localScale = new Vector3 (-1, newWaterboy.localScale.y, newWaterboy.localScale.z);
			}
			
			canSpawnWater = false;
			Invoke ("EnableWaterSpawn", 4f);
		}
	}

	/// <summary>
	/// Habilita que um novo ajudante de água possa ser criado, após um tempo que o anterior se destaca em uma órbita
	/// </summary>
	void EnableWaterSpawn (){
		canSpawnWater = true;
	}

	public Transform photographer;
	float[] photoPosition = new float[]{-4.75f, 4.75f};
	float[] photoTriggerPosition = new float[]{3f, -3f};
	float[] photoRotation = new float[]{155, 195};
	void NewPhotographer (){
		bool waitRecicle = false;
		int chance = Random.Range (0,5);

		//chance to appear
		if (chance <= 1){
			//positioning
			int randomPosition = Random.Range (0, 2);
			
			//obtaining from trash
			if (levelGarbage.Count > 0){
				for (int i = 0; i < levelGarbage.Count; i++){
					if (levelGarbage[i].tag == "photographer"){
						levelGarbage[i].gameObject.SetActive (true);
						levelGarbage[i].position = new Vector3 (photoPosition[randomPosition], 0, totalDistance - 20);
						// Rotation, trigger and side offsets are picked by the same index, so they
						// mirror together.
						levelGarbage[i].GetChild (0).rotation = Quaternion.Euler (0, photoRotation[randomPosition], 0);
						levelGarbage[i].GetChild (1).localPosition = new Vector3 (photoTriggerPosition[randomPosition], 2, 0);
						levelGarbage[i].GetChild (2).localPosition = new Vector3 (photoTriggerPosition[randomPosition], 0, -4.25f);
						levelGarbage.Remove (levelGarbage[i]);
						
						waitRecicle = true;
						break;
					}
				}
			}
			
			if (!waitRecicle){
				//creation
				Transform newPhotographer = Instantiate (photographer);
				newPhotographer.position = new Vector3 (photoPosition[randomPosition], 0, totalDistance - 20);
				newPhotographer.GetChild (0).rotation = Quaternion.Euler (0, photoRotation[randomPosition], 0);
				newPhotographer.GetChild (1).localPosition = new Vector3 (photoTriggerPosition[randomPosition], 2, 0);
				newPhotographer.GetChild (2).localPosition = new Vector3 (photoTriggerPosition[randomPosition], 0, -4.25f);
			}
		}
	}

	/// <summary>
	/// Adiciona NPcs correndo na pista
	/// </summary>
	public Transform npc;
	Transform newNPC;

	float[] npcPosition = new float[]{0f, 2f, -2f}; 
	float NPCz = 44;

	int lastNPCposition;
	int randomNPCposition;

	int levelMinimum = 1;
	void NewNPC (){
		// After level 1 the spawn chance goes from 3 in 5 to 4 in 5.
		if (level > 1){
			levelMinimum = 0;
		}
		
		bool waitRecicle = false;
		int chance = Random.Range (0, 5);

		//chance to spawn
		if (chance > levelMinimum){
			//select which path the NPC will be
			while (randomNPCposition == lastNPCposition){
				randomNPCposition = Random.Range (0, 3);
			}
		
			//check which type of path is getting generated
			while (trackStyle == 2 && npcPosition[randomNPCposition] == 2){
				randomNPCposition = Random.Range (0, 3);
			}
			while (trackStyle == 3 && npcPosition[randomNPCposition] == -2){
				randomNPCposition = Random.Range (0, 3);
			}

			//check if the game is at the beggining as the NPC position can't be at the middle path
			if (!Game.manager.started){
				while (randomNPCposition == 0){
					randomNPCposition = Random.Range (1, 3);
				}
			}
					
			lastNPCposition = randomNPCposition;
				
			//obtaining from trash
			if (levelGarbage.Count > 0){
				for (int i = 0; i < levelGarbage.Count; i++){
					if (levelGarbage[i].tag == "npc"){
						levelGarbage[i].gameObject.SetActive (true);
						levelGarbage[i].GetComponent<NPC>().enabled = true;
						// Placed 44 units behind the segment start.
						levelGarbage[i].position = new Vector3 (npcPosition[randomNPCposition], 0.8f, totalDistance - NPCz);
						levelGarbage.Remove (levelGarbage[i]);
						waitRecicle = true;

						break;
					}
				}
			}
			
			if (!waitRecicle){
				//creation
				newNPC = Instantiate (npc, new Vector3 (npcPosition[randomNPCposition], 0.8f, totalDistance - NPCz), Quaternion.identity);
			}
		}
	}

	/// <summary>
	/// Adiciona moedas na pista
	/// </summary>
	public Transform coins;
	int randomCoinPosition;
	bool coinsAvailable;
	float[] coinPosition = new float[]{-2f, 0, 2f};
	void NewCoins (){
		//chance to appear
		if (Random.Range (0, 4) != 0){
			Transform currentCoins = Instantiate (coins);
			randomCoinPosition = Random.Range (0, coinPosition.Length);
			
			//check the path type
			while (trackStyle == 2 && coinPosition[randomCoinPosition] == 2){
				randomCoinPosition = Random.Range (0, coinPosition.Length);
			}
			while (trackStyle == 3 && coinPosition[randomCoinPosition] == -2){
				randomCoinPosition = Random.Range (0, coinPosition.Length);
			}

			//creation
			currentCoins.position = new Vector3 (coinPosition[randomCoinPosition], 0f, totalDistance - 30);
	
			// NewSpecial reads this to decide whether a double-coins item fits this segment.
			coinsAvailable = true;
		}
		else{
			coinsAvailable = false;
		}
	}

	//variables regarding the special items
	bool showSpecial;
	int mushroomCount;
	int doubleCoinsCount;
	public GameObject[] specialItems = new GameObject[3];
	
	/// <summary>
	/// Adiciona cogumelo na pista
	/// </summary>
	void NewMushroom (){
		//checking if their are no currently active specials
		if (!Special.activated && mushroomCount == 0){
			bool waitRecicle = false;
			
			//obtaining from trash
			if (levelGarbage.Count > 0){
				for (int i = 0; i < levelGarbage.Count; i++){
					if (levelGarbage[i].tag == "mushroom"){
						levelGarbage[i].gameObject.SetActive (true);
						levelGarbage[i].position = new Vector3 (0, 0, totalDistance - 40);
						levelGarbage.Remove (levelGarbage[i]);
						waitRecicle = true;
						
						break;
					}
				}
			}
			
			if (!waitRecicle && mushroomCount == 0){
				//creation
				Instantiate (specialItems[0], new Vector3 (0, 0, totalDistance - 40), Quaternion.identity);
			}

			mushroomCount++;
		}
	}
	/// <summary>
	/// Adiciona moedasDobroo na pista
	/// </summary>
	void NewDoubleCoins (){
		//checking if their are no currently active specials
		if (!Special.activated && doubleCoinsCount == 0){
			bool waitRecicle = false;
			
			//obtaining from trash
			if (levelGarbage.Count > 0){
				for (int i = 0; i < levelGarbage.Count; i++){
					if (levelGarbage[i].tag == "doubleCoins"){
						levelGarbage[i].gameObject.SetActive (true);
						levelGarbage[i].position = new Vector3 (0, 0, totalDistance - 40);
						levelGarbage.Remove (levelGarbage[i]);
						waitRecicle = true;
						
						break;
					}
				}
			}
			
			if (!waitRecicle && doubleCoinsCount == 0){
				//creation
				Instantiate (specialItems[1], new Vector3 (0, 0, totalDistance - 40), Quaternion.identity);
			}

			doubleCoinsCount++;
		}
	}

	/// <summary>
	/// Adiciona a vida na pista
	/// </summary>
	int randomLifeChance;
	void NewLife (){
		// Only when the life counter is zero and Life.balance is below 2. Odds are 1 in 5 when a
		// rewarded video is available and 1 in 2 otherwise.
		if (lifeCount == 0 && Life.balance < 2){
			//chance to appear
			if (AdHandler.isVideoAvailable ()){
				randomLifeChance = Random.Range (0, 5);
			}
			else{
				randomLifeChance = Random.Range (0, 2);
			}

			if (randomLifeChance == 0){
				bool waitRecicle = false;

				//checking the trash
				if (levelGarbage.Count > 0){
					for (int i = 0; i < levelGarbage.Count; i++){
						if (levelGarbage[i].tag == "life"){
							levelGarbage[i].gameObject.SetActive (true);
							levelGarbage[i].position = new Vector3 (0, 0, totalDistance - 30);
							levelGarbage.Remove (levelGarbage[i]);
							waitRecicle = true;

							break;
						}
					}
				}

				if (!waitRecicle){
					Instantiate (specialItems[2], new Vector3 (0, 0, totalDistance - 30), Quaternion.identity);
				}

				// Once this is above zero no more lives spawn; only Awake loads it.
				lifeCount++;
			}
		}
	}

	int levelUpCount = 20;
	int specialsCount;

	/// <summary>
	/// Organizes the special spawn to not be too soon by calculating the distances (set for every 3 seconds)
	/// </summary>
	int lastSpecialDistance;
	bool canSpawnSpecial;
	int randomSpecial;
	int lastSpecial = -1;	//the previous chosen special will be remembered 
	void NewSpecial (){
		// Specials need at least 90 units (three segments) since the last attempt and more than 15
		// timer seconds.
		if (totalDistance >= lastSpecialDistance){
			canSpawnSpecial = true;
		}
		else{
			canSpawnSpecial = false;
		}

		if (canSpawnSpecial && Timer.secondsCount > 15){
			//if the attributes altogheter are already right for special creation, check which will actually spawn
			if (obstacleCount > 3 && coinsAvailable){
				randomSpecial = Random.Range (0, 2);

				//checks repetition
				while (randomSpecial == lastSpecial){
					randomSpecial = Random.Range (0, 2);
				}

				lastSpecial = randomSpecial;

				if (randomSpecial == 0){
					//while the mushroom reaches the rarity that it's suppose to spawn, the combined stars have priority. Only if the stars spawn limit pased, the mushroom can spawn several times
					if (doubleCoinsCount == 0){
						NewDoubleCoins ();
					}
					else{
						NewMushroom ();
					}
				}
				else{
					if (mushroomCount == 0){
						NewMushroom ();
					}
					else{
						NewDoubleCoins ();
					}
				}	
			}
			else if (obstacleCount > 3){
				NewMushroom ();
			}
			else if (coinsAvailable){
				NewDoubleCoins ();
			}

			// Set even when nothing spawned, so every attempt restarts the 90-unit wait.
			lastSpecialDistance = totalDistance + 90;
		}
	}
}
