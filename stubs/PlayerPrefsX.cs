// A small replacement of the outside PlayerPrefsX script, which is not in this code: a bool is
// stored as the int 1 or 0.
using UnityEngine;

public class PlayerPrefsX
{
	public static void SetBool(string name, bool value) => PlayerPrefs.SetInt(name, value ? 1 : 0);
}
