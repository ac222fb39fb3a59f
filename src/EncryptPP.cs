/*
 * Saves and loads numbers in PlayerPrefs as two scrambled copies under two keys. Each copy is a
 * random two-digit multiplier followed by the number times that multiplier. Loading splits off the
 * first two characters, divides them back out and compares the two copies. If the copies differ,
 * every PlayerPrefs entry is erased and 0 is returned.
 */
using UnityEngine;

[System.Serializable]
public class EncryptPP : MonoBehaviour {

	public static void saveint ( string keyA, string keyB, int number ) {
		// With int arguments, the upper bound of Random.Range is excluded, so the multiplier is 10
		// to 98 and always has two digits, which loadint needs when it reads the first two
		// characters.
		var multiplier = Random.Range(10,99);
		var scrambled = string.Empty+multiplier+(number*multiplier);
		PlayerPrefs.SetString(keyA, scrambled);
		
		multiplier = Random.Range(10,99);
		scrambled = string.Empty+multiplier+(number*multiplier);
		PlayerPrefs.SetString(keyB, scrambled);
	}
	
	public static int loadint ( string keyA, string keyB ) {
		var scrambled = PlayerPrefs.GetString(keyA);
		// Example: 150 saved with multiplier 37 is stored as "375550"; this reads "37", then
		// "5550", and 5550/37 gives 150. A missing key gives an empty string, and indexing it
		// throws.
		var multipliertext = string.Empty+scrambled[0]+scrambled[1];
		var producttext = string.Empty;
		
		for (var lx = 2; lx < scrambled.Length; lx++)
		{
			producttext += scrambled[lx];
		}
		
		var product = int.Parse(producttext);
		var multiplier = int.Parse(multipliertext);
		var resultA = product / multiplier;
		
		scrambled = PlayerPrefs.GetString(keyB);
		multipliertext = string.Empty+scrambled[0]+scrambled[1];
		producttext = string.Empty;
		
		for (var lx = 2; lx < scrambled.Length; lx++)
		{
			producttext += scrambled[lx];
		}
		
		product = int.Parse(producttext);
		multiplier = int.Parse(multipliertext);
		var resultB = product / multiplier;
		
		
		// DeleteAll wipes every PlayerPrefs entry, not only these two keys.
		if (resultA != resultB)
		{
			PlayerPrefs.DeleteAll();
			return 0;
		}
		
		return resultA;
	}
	
	public static void savefloat ( string keyA, string keyB, float number ) {
		var multiplier = Random.Range(10,99);
		var scrambled = string.Empty+multiplier+(number*multiplier);
		PlayerPrefs.SetString(keyA, scrambled);
		
		multiplier = Random.Range(10,99);
		scrambled = string.Empty+multiplier+(number*multiplier);
		PlayerPrefs.SetString(keyB, scrambled);
	}
	
	public static float loadfloat ( string keyA, string keyB ) {
		var scrambled = PlayerPrefs.GetString(keyA);
		var multipliertext = string.Empty+scrambled[0]+scrambled[1];
		var producttext = string.Empty;
		
		for (var lx = 2; lx < scrambled.Length; lx++)
		{
			producttext += scrambled[lx];
		}
		
		var product = float.Parse(producttext);
		var multiplier = int.Parse(multipliertext);
		var resultA = product / multiplier;
		
		scrambled = PlayerPrefs.GetString(keyB);
		multipliertext = string.Empty+scrambled[0]+scrambled[1];
		producttext = string.Empty;
		
		for (var lx = 2; lx < scrambled.Length; lx++)
		{
			producttext += scrambled[lx];
		}
		
		product = float.Parse(producttext);
		multiplier = int.Parse(multipliertext);
		var resultB = product / multiplier;
		
		
		if (resultA != resultB)
		{
			PlayerPrefs.DeleteAll();
			return 0;
		}
		
		return resultA;
	}
}
