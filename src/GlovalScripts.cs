using UnityEngine;

/// <summary>
/// Game state shared between the level picker and the mission scripts. The fields are static, so
/// they outlive scene loads. Sound is on until the player turns it off.
/// </summary>
public class GlovalScripts : MonoBehaviour {
	public static int Gv_LevelNum;
	public static bool show_label_flag;
	public static bool gloval_levelTargetOk;
	public static bool Denstorny_flag;
	public static bool landdingfindFlag;
	public static bool LanddingSuccesFlag;
	public static bool timeBBfalg;
	public static bool timebombflag;
	public static bool Levelsuccesflag;
	public static bool soundBool = true;
}
