/*
 * Holds the game's tuning tables and interface strings for other components to read after Awake
 * has run. Awake allocates the per-level skill arrays and fills damage, interval, mana cost,
 * potion power, potion price and skill price values. It then fills text for the language in
 * chosen_language. That field is read only here, so it must be set on the component beforehand,
 * and changing it later alters no text. The English branch sets every button, message and name
 * string, while the other two branches set only the textFX arrays.
 */
using UnityEngine;

[System.Serializable]
public class AllData : MonoBehaviour
{
	public language chosen_language;
	/// <summary>
	/// Awake does not allocate this array, so the serialized array must already hold at least four
	/// elements before the values below are written into it.
	/// </summary>
	public int[] unlockLevel;
	/// <summary>
	/// The superDamage, intervalTime and mpUsage arrays form four parallel sets, one per numbered
	/// suffix and indexed by level. Awake replaces them with new ten-element arrays, so values
	/// entered in the Inspector are discarded.
	/// </summary>
	public int[] superDamage01;
	public int[] superDamage02;
	public int[] superDamage03;
	public int[] superDamage04;
	public int[] intervalTime01;
	public int[] intervalTime02;
	public int[] intervalTime03;
	public int[] intervalTime04;
	public int[] mpUsage01;
	public int[] mpUsage02;
	public int[] mpUsage03;
	public int[] mpUsage04;
	public string[] textFX01;
	public string[] textFX02;
	public string[] textFX03;
	public string[] textFX04;
	/// <summary>
	/// The potion arrays are laid out in blocks of ten: group g uses indices g×10 to g×10+2. For
	/// example, index 21 is the second entry of group 2, with power 200 and price 400.
	/// </summary>
	public int[] potionPower;
	public string[] potionName;
	public string[] potionDescription;
	/// <summary>
	/// Awake does not allocate potionPrice, so its serialized length must be at least 33 for the
	/// writes up to index 32.
	/// </summary>
	public int[] potionPrice;
	public string[] skillName100;
	public string[] skillName200;
	public string[] skillName300;
	public string[] skillName400;
	public string[] skillDesc100;
	public string[] skillDesc200;
	public string[] skillDesc300;
	public string[] skillDesc400;
	/// <summary>
	/// The skillPrice, skillName and skillDesc arrays are not allocated in Awake either. Each needs
	/// at least three elements, and the names and descriptions are written only by the English
	/// branch.
	/// </summary>
	public int[] skillPrice100;
	public int[] skillPrice200;
	public int[] skillPrice300;
	public int[] skillPrice400;
	public string textRevive;
	public string textNoPot;
	public string textCompleteMission;
	public string textGameOver;
	public string textConfirm;
	public string textVictory;
	public string textQuitGame;
	public string textNotEnoughMana;
	public string textNotEnoughPotion;
	public string textYouAreDying;
	public string text_Confirm;
	public string text_Error;
	public string buttonOK;
	public string buttonCancel;
	public string buttonBack;
	public string buttonMap;
	public string buttonQuestLog;
	public string buttonNext;
	public string buttonBuy;
	public string buttonSell;
	public string buttonQuit;
	public string buttonStart;
	public string buttonRetry;
	public string buttonRevive;
	/// <summary>
	/// Awake never touches the texture and font fields; they keep whatever is assigned in the
	/// Inspector.
	/// </summary>
	public Texture[] potionTexture;
	public Texture[] saladinTexture;
	public Texture[] anisaTexture;
	public Texture[] duncanTexture;
	public Texture[] tarikTexture;
	/// <summary>
	/// The English branch writes straight into these serialized arrays. mapName therefore needs at
	/// least seven elements and companionName at least four.
	/// </summary>
	public string[] mapName;
	public string[] companionName;
	public string[] npcName;
	public Font EnglishFont;
	public Font TraditionalFont;
	public Font FantiFont;
	
	public virtual void Awake()
	{
		//Level attribute
		superDamage01=new int[10];
		superDamage02=new int[10];
		superDamage03=new int[10];
		superDamage04=new int[10];
		
		intervalTime01=new int[10];
		intervalTime02=new int[10];
		intervalTime03=new int[10];
		intervalTime04=new int[10];
		
		mpUsage01=new int[10];
		mpUsage02=new int[10];
		mpUsage03=new int[10];
		mpUsage04=new int[10];
		
		
		// Fifty slots leave room for five blocks of ten; only blocks 0 to 3 receive values below,
		// and every other slot stays at zero or null.
		potionPower=new int[50];
		potionName=new string[50];
		potionDescription=new string[50];
		
		textFX01=new string[10];
		textFX02=new string[10];
		textFX03=new string[10];
		textFX04=new string[10];
		
		//end level attribute
		
		unlockLevel[0]=0;
		unlockLevel[1]=6;
		unlockLevel[2]=11;
		unlockLevel[3]=17;
		
		// All four sets share the same damage curve: 50, 200 and 500 for levels 0 to 2.
		superDamage01[0]=50;
		superDamage01[1]=200;
		superDamage01[2]=500;
		
		superDamage02[0]=50;
		superDamage02[1]=200;
		superDamage02[2]=500;
		
		superDamage03[0]=50;
		superDamage03[1]=200;
		superDamage03[2]=500;
		
		superDamage04[0]=50;
		superDamage04[1]=200;
		superDamage04[2]=500;
		
		// The interval is a flat 30 for every set and level filled here.
		intervalTime01[0]=30;
		intervalTime01[1]=30;
		intervalTime01[2]=30;
		
		intervalTime02[0]=30;
		intervalTime02[1]=30;
		intervalTime02[2]=30;
		
		intervalTime03[0]=30;
		intervalTime03[1]=30;
		intervalTime03[2]=30;
		
		intervalTime04[0]=30;
		intervalTime04[1]=30;
		intervalTime04[2]=30;
		
		// Mana costs differ between sets at levels 0 and 1, but every set reaches 350 at level 2.
		mpUsage01[0]=20;
		mpUsage01[1]=150;
		mpUsage01[2]=350;
		
		mpUsage02[0]=50;
		mpUsage02[1]=100;
		mpUsage02[2]=350;
		
		mpUsage03[0]=30;
		mpUsage03[1]=150;
		mpUsage03[2]=350;
		
		mpUsage04[0]=60;
		mpUsage04[1]=120;
		mpUsage04[2]=350;
		
		// Groups 0 and 1 share 20, 100 and 400. Group 2 rises to 500, and group 3 uses the small
		// steps 15, 18 and 20.
		potionPower[0]=20;
		potionPower[1]=100;
		potionPower[2]=400;
		
		potionPower[10]=20;
		potionPower[11]=100;
		potionPower[12]=400;
		
		potionPower[20]=80;
		potionPower[21]=200;
		potionPower[22]=500;
		
		potionPower[30]=15;
		potionPower[31]=18;
		potionPower[32]=20;
		
		// Prices repeat 100, 400 and 1200 in every group, so an item's price depends only on its
		// position within the block.
		potionPrice[0]=100;
		potionPrice[1]=400;
		potionPrice[2]=1200;
		
		potionPrice[10]=100;
		potionPrice[11]=400;
		potionPrice[12]=1200;
		
		potionPrice[20]=100;
		potionPrice[21]=400;
		potionPrice[22]=1200;
		
		potionPrice[30]=100;
		potionPrice[31]=400;
		potionPrice[32]=1200;
		
		// All four skill price arrays use the same 200, 350 and 500 steps for indices 0 to 2.
		skillPrice100[0]=200;
		skillPrice100[1]=350;
		skillPrice100[2]=500;
		
		skillPrice200[0]=200;
		skillPrice200[1]=350;
		skillPrice200[2]=500;
		
		skillPrice300[0]=200;
		skillPrice300[1]=350;
		skillPrice300[2]=500;
		
		skillPrice400[0]=200;
		skillPrice400[1]=350;
		skillPrice400[2]=500;
		
		// The enum has three members, so a stored value from the enum picks exactly one branch. A
		// value outside the enum matches none, leaving every string at its serialized value.
		if(chosen_language==language.language_english){
			buttonOK="OK";
			buttonCancel="CANCEL";
			buttonBack="BACK";
			buttonMap="MAP";
			buttonQuestLog="QUESTLOG";
			buttonNext="NEXT";
			buttonBuy="BUY";
			buttonSell="SELL";
			buttonQuit="QUIT";
			buttonStart="START";
			buttonRetry="RETRY";
			buttonRevive="REVIVE";
			
			textRevive="30000g to revive?";
			textNoPot="Not enough gold";
			textCompleteMission="Mission Complete";
			textGameOver="Game Over";
			textConfirm="Are you sure?";
			textVictory="Victory";
			textQuitGame="Quit Game?";
			textNotEnoughMana="Not enough mana";
			textNotEnoughPotion="Not enough potion";
			textYouAreDying="Low HP!! drink HP potion!";
			text_Confirm="Are you sure?";
			text_Error="Skill slot still empty.";
			
			// Map names fill indices 0 to 6 in order.
			mapName[0]="Damascus Market";
			mapName[1]="Dungeon";
			mapName[2]="Desert";
			mapName[3]="Port";
			mapName[4]="Arena";
			mapName[5]="Shadow Grave";
			mapName[6]="Castle";
			
			companionName[0]="Saladin";
			companionName[1]="Anisa";
			companionName[2]="Duncan";
			companionName[3]="Tarik";
			
			// Each textFX array receives one string per level index 0 to 9, matching the ten
			// elements allocated above.
			textFX01[0]="Saladin Slash!";
			textFX01[1]="power102 activated";
			textFX01[2]="power103 activated";
			textFX01[3]="power104 activated";
			textFX01[4]="power105 activated";
			textFX01[5]="power106 activated";
			textFX01[6]="power107 activated";
			textFX01[7]="power108 activated";
			textFX01[8]="power109 activated";
			textFX01[9]="power110 activated";
			
			textFX02[0]="power201 activated";
			textFX02[1]="power202 activated";
			textFX02[2]="power203 activated";
			textFX02[3]="power204 activated";
			textFX02[4]="power205 activated";
			textFX02[5]="power206 activated";
			textFX02[6]="power207 activated";
			textFX02[7]="power208 activated";
			textFX02[8]="power209 activated";
			textFX02[9]="power210 activated";
			
			textFX03[0]="power301 activated";
			textFX03[1]="power302 activated";
			textFX03[2]="power303 activated";
			textFX03[3]="power304 activated";
			textFX03[4]="power305 activated";
			textFX03[5]="power306 activated";
			textFX03[6]="power307 activated";
			textFX03[7]="power308 activated";
			textFX03[8]="power309 activated";
			textFX03[9]="power310 activated";
			
			textFX04[0]="power401 activated";
			textFX04[1]="power402 activated";
			textFX04[2]="power403 activated";
			textFX04[3]="power404 activated";
			textFX04[4]="power405 activated";
			textFX04[5]="power406 activated";
			textFX04[6]="power407 activated";
			textFX04[7]="power408 activated";
			textFX04[8]="power409 activated";
			textFX04[9]="power410 activated";
			
			// potionName uses the same block indices as potionPower and potionPrice, so the three
			// arrays are read together by index.
			potionName[0]="Refill 20 HP";
			potionName[1]="Refill 100 HP";
			potionName[2]="Refill 400 HP";
			
			potionName[10]="Refill 20 MP";
			potionName[11]="Refill 100 MP";
			potionName[12]="Refill 400 MP";
			
			potionName[20]="Attack +10";
			potionName[21]="Attack +30";
			potionName[22]="Attack +100";
			
			potionName[30]="Speed +10";
			potionName[31]="Speed +30";
			potionName[32]="Speed +100";
			
			// Skill names and descriptions fill indices 0 to 2, the same positions as the
			// skillPrice entries.
			skillName100[0]="SaladinChop";
			skillName100[1]="SaladinPoke";
			skillName100[2]="SaladinWhirl";
			
			skillName200[0]="AnisaPower";
			skillName200[1]="AnisaJump";
			skillName200[2]="AnisaKnife";
			
			skillName300[0]="DuncanSlam";
			skillName300[1]="DuncanStun";
			skillName300[2]="DuncanBomb";
			
			skillName400[0]="TarikRain";
			skillName400[1]="TarikStrike";
			skillName400[2]="TarikPoison";
			
			skillDesc100[0]="Chop enemy to shred";
			skillDesc100[1]="Slash surrounding mobs";
			skillDesc100[2]="Powerfull all area dmg";
			
			skillDesc200[0]="Powerful flying knife";
			skillDesc200[1]="Sneaky knife attack";
			skillDesc200[2]="Powerfull all area knife";
			
			skillDesc300[0]="Slam enemy to pieces";
			skillDesc300[1]="Stun and damage mobs";
			skillDesc300[2]="Powerfull swing axe";
			
			skillDesc400[0]="All area arrow rain";
			skillDesc400[1]="Precise arrow strike";
			skillDesc400[2]="Arrow with deadly poison";
		}else if(chosen_language==language.language_traditional){
			//traditional
			textFX01[0]="power101 活性";
			textFX01[1]="power102 活性";
			textFX01[2]="power103 活性";
			textFX01[3]="power104 活性";
			textFX01[4]="power105 活性";
			textFX01[5]="power106 活性";
			textFX01[6]="power107 活性";
			textFX01[7]="power108 活性";
			textFX01[8]="power109 活性";
			textFX01[9]="power110 活性";
			
			textFX02[0]="power201 活性";
			textFX02[1]="power202 活性";
			textFX02[2]="power203 活性";
			textFX02[3]="power204 活性";
			textFX02[4]="power205 活性";
			textFX02[5]="power206 活性";
			textFX02[6]="power207 活性";
			textFX02[7]="power208 活性";
			textFX02[8]="power209 活性";
			textFX02[9]="power210 活性";
			
			textFX03[0]="power301 活性";
			textFX03[1]="power302 活性";
			textFX03[2]="power303 活性";
			textFX03[3]="power304 活性";
			textFX03[4]="power305 活性";
			textFX03[5]="power306 活性";
			textFX03[6]="power307 活性";
			textFX03[7]="power308 活性";
			textFX03[8]="power309 活性";
			textFX03[9]="power310 活性";
			
			textFX04[0]="power401 活性";
			textFX04[1]="power402 活性";
			textFX04[2]="power403 活性";
			textFX04[3]="power404 活性";
			textFX04[4]="power405 活性";
			textFX04[5]="power406 活性";
			textFX04[6]="power407 活性";
			textFX04[7]="power408 活性";
			textFX04[8]="power409 活性";
			textFX04[9]="power410 活性";
		}else if(chosen_language==language.language_simplified){
			textFX01[0]="power101 活性fanti";
			textFX01[1]="power102 活性fanti";
			textFX01[2]="power103 活性fanti";
			textFX01[3]="power104 活性fanti";
			textFX01[4]="power105 活性fanti";
			textFX01[5]="power106 活性fanti";
			textFX01[6]="power107 活性fanti";
			textFX01[7]="power108 活性fanti";
			textFX01[8]="power109 活性fanti";
			textFX01[9]="power110 活性fanti";
			
			textFX02[0]="power201 活性fanti";
			textFX02[1]="power202 活性fanti";
			textFX02[2]="power203 活性fanti";
			textFX02[3]="power204 活性fanti";
			textFX02[4]="power205 活性fanti";
			textFX02[5]="power206 活性fanti";
			textFX02[6]="power207 活性fanti";
			textFX02[7]="power208 活性fanti";
			textFX02[8]="power209 活性fanti";
			textFX02[9]="power210 活性fanti";
			
			textFX03[0]="power301 活性fanti";
			textFX03[1]="power302 活性fanti";
			textFX03[2]="power303 活性fanti";
			textFX03[3]="power304 活性fanti";
			textFX03[4]="power305 活性fanti";
			textFX03[5]="power306 活性fanti";
			textFX03[6]="power307 活性fanti";
			textFX03[7]="power308 活性fanti";
			textFX03[8]="power309 活性fanti";
			textFX03[9]="power310 活性fanti";
			
			textFX04[0]="power401 活性fanti";
			textFX04[1]="power402 活性fanti";
			textFX04[2]="power403 活性fanti";
			textFX04[3]="power404 活性fanti";
			textFX04[4]="power405 活性fanti";
			textFX04[5]="power406 活性fanti";
			textFX04[6]="power407 活性fanti";
			textFX04[7]="power408 活性fanti";
			textFX04[8]="power409 活性fanti";
			textFX04[9]="power410 活性fanti";
		}
		
	}
	
	/// <summary>
	/// These hooks are empty; all setup happens in Awake.
	/// </summary>
	public virtual void Start(){}
	
	public virtual void Update(){}
	
	public virtual void Main(){}
}
public enum language { language_english, language_traditional, language_simplified }
