using UnityEngine;

/// <summary>
/// Each call unlocks its achievement once: it is recorded in CryptoPlayerPrefs and reported to the
/// game service. Later calls do nothing, since every hit calls them again.
/// </summary>
public static class Achievments {
	
	public static void RCTheTeacher() { Unlock("RCTheTeacher"); }
	public static void HitTeacher1Time() { Unlock("HitTeacher1Time"); }
	public static void HitTeacher100Time() { Unlock("HitTeacher100Time"); }
	public static void HitTeacher200Time() { Unlock("HitTeacher200Time"); }
	public static void HitTeacher500Time() { Unlock("HitTeacher500Time"); }
	public static void HitTeacher10000Time() { Unlock("HitTeacher10000Time"); }
	public static void HitTeacher100000Time() { Unlock("HitTeacher100000Time"); }
	public static void BlowUpTeacher() { Unlock("BlowUpTeacher"); }
	public static void ElectrocuteTheTeacher() { Unlock("ElectrocuteTheTeacher"); }
	
	static void Unlock(string szName) {
		string szPref = "Achievment" + szName;
		if(CryptoPlayerPrefs.GetInt(szPref) > 0) {
			return;
		}
		CryptoPlayerPrefs.SetInt(szPref, 1);
		Social.ReportProgress(szName, 100, (bool bSuccess) => {});
	}
}
