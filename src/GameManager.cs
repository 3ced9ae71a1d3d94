/*
 * Holds game-wide state in one lazily created shared instance. It is a plain C# object rather than
 * a MonoBehaviour, so it belongs to no scene and its values persist across scene loads for as long
 * as the static field holds it. Everything is a public field that other code reads and writes
 * directly through Instance, and the class adds no logic of its own. Most flags start false and
 * most counters start at 0 or 1, so any code that resets state must restore those exact defaults.
 * vegetableList has no initializer and stays null until assigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager
{
	/// <summary>
	/// Stays null until Instance is first read.
	/// </summary>
	private static GameManager instance;
	
	/// <summary>
	/// Private, so Instance is the only way to get an object, and all callers share the same one.
	/// </summary>
	private GameManager()
	{
	}
	
	/// <summary>
	/// Creates the object on first access and returns that same object afterwards; nothing here
	/// ever replaces it.
	/// </summary>
	public static GameManager Instance {
		get {
			if (instance == null){
				instance = new GameManager();
			}
			return instance;
		}		
	}
	
	
	/// <summary>
	/// Starts true, unlike nearly every other flag here.
	/// </summary>
	public bool EnableRateUs = true;
	
	public int i_finalscene = 1;//First animation Scene final scene no.

	/// <summary>
	/// Starts at 1, not 0, as do several selection counters below.
	/// </summary>
	public int i_selectedChar = 1;
	
	private GameObject gameSound;
	/// <summary>
	/// GameObject references stored here outlive scene loads, while the objects they point to may
	/// be destroyed; Unity's overloaded == treats a destroyed object as null, so check before use.
	/// </summary>
	public GameObject TestObject;
	/// <summary>
	/// Five ints starting at 0, followed by engine and flash flags starting false; this class never
	/// writes them.
	/// </summary>
	public int tyre1 =0;
	public int tyre2 = 0;
	public int tyre3 = 0;
	public int tyre4 = 0;
	public int tyre5 = 0; 
	public bool engine1 = false;
	public bool engine2 = false;
	public bool engine3 = false; 
	public bool engine4 = false; 
	public bool flash4 = false;  
	/// <summary>
	/// Thirteen flags, Level1 to Level13, all false at start.
	/// </summary>
	public bool Level1 = false;
	public bool Level2 = false;
	public bool Level3 = false;
	public bool Level4 = false;
	public bool Level5 = false;
	public bool Level6 = false;
	public bool Level7 = false;
	public bool Level8 = false;
	public bool Level9 = false;
	public bool Level10 = false;
	public bool Level11 = false;
	public bool Level12 = false;
	public bool Level13 = false;
	/// <summary>
	/// Sixteen flags, targetitem1 to targetitem16.
	/// </summary>
	public bool targetitem1 = false;
	public bool targetitem2 = false;
	public bool targetitem3 = false;
	public bool targetitem4 = false;
	public bool targetitem5 = false;
	public bool targetitem6 = false;
	public bool targetitem7 = false;
	public bool targetitem8 = false;
	public bool targetitem9 = false;
	public bool targetitem10 = false;
	public bool targetitem11 = false;
	public bool targetitem12 = false;
	public bool targetitem13 = false;
	public bool targetitem14 = false;
	public bool targetitem15 = false;
	public bool targetitem16 = false;
	/// <summary>
	/// Flag groups of different sizes follow: six nutt, five count, two oil, five towel, six fit,
	/// three hammer, five weld and six screw flags.
	/// </summary>
	public bool nutt1 = false;
	public bool nutt2 = false;
	public bool nutt3 = false; 
	public bool nutt4 = false; 
	public bool nutt5 = false; 
	public bool nutt6 = false; 
	public bool count1 = false;
	public bool count2 = false; 
	public bool count3 = false;
	public bool count4 =false;
	public bool count5 = false; 
	public bool oil1 = false; 
	public bool oil2 = false;
	public bool towel1 = false; 
	public bool towel2 = false; 
	public bool towel3 = false; 
	public bool towel4 = false; 
	public bool towel5 = false;
	public bool fit1 = false; 
	public bool fit2 = false; 
	public bool fit3 = false; 
	public bool fit4 = false; 
	public bool fit5 = false; 
	public bool fit6 = false;
	public bool hammer1 = false; 
	public bool hammer2 = false; 
	public bool hammer3 = false; 
	public bool weld1 = false; 
	public bool weld2 = false; 
	public bool weld3 = false; 
	public bool weld4 = false; 
	public bool weld5 = false;
	public bool screw1 = false; 
	public bool screw2 = false; 
	public bool screw3 = false; 
	public bool screw4 = false; 
	public bool screw5 = false; 
	public bool screw6 = false; 
	/// <summary>
	/// test1 to test12 are separate fields from Test1 to Test16 below, because C# names are
	/// case-sensitive.
	/// </summary>
	public bool test1 = false;
	public bool test2 = false;
	public bool test3 = false;
	public bool test4 = false;
	public bool test5 = false;
	public bool test6 = false;
	public bool test7 = false;
	public bool test8 = false;
	public bool test9 = false;
	public bool test10 = false;
	public bool test11 = false;
	public bool test12 = false;
	
	public int Adcount = 0;
	
	/// <summary>
	/// These counters start at 0, while the four counters from buttercounter down start at 1.
	/// </summary>
	public int lenscounter = 0;
	public int lynercounter = 0;
	public int lashescounter = 0;
	public int lipscounter = 0;
	public int colourcounter = 0;
	
	public int dresscounter = 0;
	
	/// <summary>
	/// Four counters starting at 1.
	/// </summary>
	public int buttercounter = 1;
	public int fruoitcounter = 1;
	public int milkcounter = 1;
	public int flavourcounter = 1;
	
	
	public int haircounter = 0;
	
	public int tiaracounter = 0;
	public int i_Count = 1;
	
	/// <summary>
	/// Every count field from cap_Count to bag_count1 starts at 1; pairs such as shoes_count and
	/// shoes_count1 are distinct fields.
	/// </summary>
	public int cap_Count = 1;
	public int scarf_Count = 1;
	public int nose_Count = 1;
	public int hand_Count = 1;
	public int Jeans_Count = 1;
	public int Jeans_Count1 = 1;
	public int Dress_Count1 = 1;
	public int Dressdisplay_Count1 = 1;
	public int shoes_count = 1;
	public int shoes_count1 = 1;
	public int glasess_count1 = 1;
	public int glasess_count = 1;
	public int Scarf1_count = 1;
	public int Scarf_count1 = 1;
	public int Cap1_count = 1;
	public int Cap_count1 = 1;
	public int bag_count = 1;
	public int bag_count1 = 1;
	/// <summary>
	/// Wire flags and their matching Done flags, all false at start; the declaration order does not
	/// follow the numbering.
	/// </summary>
	public bool isBlackWire2 = false;
	public bool isBlackWire = false;    
	public bool isBlackWire1 = false;
	public bool isBlackWireDone = false;
	public bool isBlackWireDone1 = false;
	public bool isBlackWireDone2 = false;
	public bool isBlackWireDone3 = false;
	public bool isBlackWire3 = false;
	public bool isBlueWire = false;    
	public bool isGreenWire = false;     
	public bool isRedWire = false;
	public bool isYellowWire = false;
	public bool isYellowWireDone = false;
	public bool isGreenwireDone = false;
	public bool isRedWireDone = false;  
	public bool isBlueWireDone = false;
	
	public int i_SceneNo = 0;//For all level(1 to 6) scene number counter
	
	public bool isBoltGunSet = false;

	public bool isShowerDone = false;

	public bool istinctureWet = false;  

	public bool isinstrument = false;

	public bool iscutterruning = false;

	public bool isTattooSelected = false;

	/// <summary>
	/// No initializer, so it starts at 0, as does selectedTattoRptation.
	/// </summary>
	public int selectedTattoColor;

	public int selectedTattooNumber = 0;

	public float selectedTattoRptation;

	public bool isThermameterPerforming = false;

	public bool isSecondTimePlay = false;

	public bool b_IsDialogClicked = false;
	
	public bool isJeckDone = false;

	public bool isRotationEnabled = false;

	public int counter = 0;
	
	public float f_MixingAlpha;//to mix the mixture in blender
	
	public int counter1 = 0;
	public int new1counter = 0;
	
	/// <summary>
	/// Starts as an empty string rather than null, so Equals and Length can be called on it right
	/// away.
	/// </summary>
	public string selectedTatto = string.Empty;
	public int scorecount = 0;
	public int dropcount = 0;
	
	/// <summary>
	/// i, j and k start at 0; because the instance is shared, a write from any script is seen by
	/// every other reader.
	/// </summary>
	public int i=0;
	
	public int j=0;
	
	public int k=0;
	
	/// <summary>
	/// Seventy flags, check1 to check70; check62 is declared out of order, between check50 and
	/// check51.
	/// </summary>
	public bool check1 = false;
	public bool check2 = false;
	public bool check3 = false;
	public bool check4 = false;
	public bool check5 = false;
	public bool check6 = false;
	public bool check7 = false;
	public bool check8 = false;
	public bool check9 = false;
	public bool check10 = false;
	public bool check11 = false;
	
	public bool check12 = false;
	public bool check13 = false;
	public bool check14 = false;
	public bool check15 = false;
	public bool check16 = false;
	public bool check17 = false;
	public bool check18 = false;
	public bool check19 = false;
	
	public bool check20 = false;
	public bool check21 = false;
	public bool check22 = false;
	public bool check23 = false;
	public bool check24 = false;
	public bool check25 = false;
	public bool check26 = false;
	public bool check27 = false;
	public bool check28 = false;
	public bool check29 = false;
	
	public bool check30 = false;
	public bool check31 = false;
	public bool check32 = false;
	public bool check33 = false;
	public bool check34 = false;
	public bool check35 = false;
	public bool check36 = false;
	public bool check37 = false;
	public bool check38 = false;
	public bool check39 = false;
	
	public bool check40 = false;
	public bool check41 = false;
	public bool check42 = false;
	public bool check43 = false;
	public bool check44 = false;
	public bool check45 = false;
	public bool check46 = false;
	public bool check47 = false;
	public bool check48 = false;
	public bool check49 = false;
	public bool check50 = false;
	public bool check62 = false;
	public bool check51 = false;
	public bool check52 = false;
	public bool check53 = false;
	public bool check54 = false;
	public bool check55 = false;
	public bool check56 = false;
	public bool check57 = false;
	public bool check58 = false;
	public bool check59 = false;
	public bool check60 = false;
	public bool check61 = false;
	public bool check63 = false;
	public bool check64 = false;
	public bool check65 = false;
	public bool check66 = false;
	public bool check67 = false;
	public bool check68 = false;
	public bool check69 = false;
	public bool check70 = false;
	
	/// <summary>
	/// Sixteen flags, Test1 to Test16, all false at start.
	/// </summary>
	public bool Test1 = false;
	public bool Test2 = false;
	public bool Test3 = false;
	public bool Test4 = false;
	public bool Test5 = false;
	public bool Test6 = false;
	public bool Test7 = false;
	public bool Test8 = false;
	public bool Test9 = false;
	public bool Test10 = false;
	public bool Test11 = false;
	public bool Test12 = false;
	public bool Test13 = false;
	public bool Test14 = false;
	public bool Test15 = false;
	public bool Test16 = false;
	
	
	/// <summary>
	/// Five flags, all false at start.
	/// </summary>
	public bool butter = false;
	public bool Milk = false;
	public bool flavour = false;
	public bool fruit = false;
	public bool anything = false;
	
	
    /// <summary>
    /// Another scene object reference held across scene loads, with the same destroyed-object
    /// caveat as TestObject.
    /// </summary>
    public GameObject TapToEatText;
	
	/// <summary>
	/// Both category selectors start at 1.
	/// </summary>
	public int subCat = 1;
	public int mainCat = 1;
	
	/// <summary>
	/// Five score counters starting at 0.
	/// </summary>
	public int scorescounter = 0;
	public int scorescounter1 = 0;
	public int scorescounter2 = 0;
	public int scorescounter3 = 0;
	public int scorescounter4 = 0;
	/// <summary>
	/// Starts as an empty string.
	/// </summary>
	public string s_DialogObjectName = string.Empty;
	
	
	/// <summary>
	/// minuts starts at 0; second has no initializer and also starts at 0.
	/// </summary>
	public float minuts = 0.0f;
	public float second;
	
	public bool isRectSelected = false;
	public int i_selectedMobile = 1; //For Selecting Mobile
	
	
	/// <summary>
	/// tk2d sprite and animator references, null until assigned; like the GameObject fields, they
	/// can point at destroyed objects after a scene change.
	/// </summary>
	public tk2dSprite _SMixture;
	public tk2dSpriteAnimator _SAMixing;
	public tk2dSpriteAnimator _SABlender;
#region  Level_17
	//////////////For Level 17///////

	public List<GameObject> vegetableList;

#endregion

	public void loadADObj()
	{

	}

    public void loaddefaults()
    {

    }
}
