using UnityEngine;

[System.Serializable]
public class EncryptPP : MonoBehaviour {

	/// <summary>
	/// Stores the value twice under two keys, each as a random two-digit multiplier followed by
	/// number times that multiplier. Example: multiplier 37, number 120 gives "374440".
	/// </summary>
	public static void saveint ( string keyA, string keyB, int number ) {
		// Random.Range with ints excludes the upper bound, so the multiplier is 10 to 98 and
		// always exactly two digits, which loadint relies on.
		var encryptA = Random.Range(10,99);
		var valueE = string.Empty;
		valueE = string.Empty+encryptA+(number*encryptA);
		PlayerPrefs.SetString(keyA, valueE);
		
		encryptA = Random.Range(10,99);
		valueE = string.Empty;
		valueE = string.Empty+encryptA+(number*encryptA);
		PlayerPrefs.SetString(keyB, valueE);
	}
	
	/// <summary>
	/// Reverses saveint: the first two characters are the multiplier, the rest the product. A
	/// missing key yields an empty string, and indexing it throws.
	/// </summary>
	public static int loadint ( string keyA, string keyB ) {
		var valueX = PlayerPrefs.GetString(keyA);
		var encrypt1 = string.Empty+valueX[0]+valueX[1];
		var encrypt2 = string.Empty;
		
		for (var lx = 2; lx < (valueX.Length); lx++)
		{
			encrypt2 += string.Empty+valueX[lx];
		}
		
		var final1 = int.Parse(encrypt2);
		var final2 = int.Parse(encrypt1);
		var finalresultA = (final1 / final2);
		
		valueX = PlayerPrefs.GetString(keyB);
		encrypt1 = string.Empty+valueX[0]+valueX[1];
		encrypt2 = string.Empty;
		
		for (var lx2 = 2; lx2 < (valueX.Length); lx2++)
		{
			encrypt2 += string.Empty+valueX[lx2];
		}
		
		final1 = int.Parse(encrypt2);
		final2 = int.Parse(encrypt1);
		var finalresultB = (final1 / final2);
		
		
		// The two copies were scrambled independently, so a mismatch means one was edited; every
		// saved preference is then wiped and 0 returned.
		if (finalresultA != finalresultB)
		{
			PlayerPrefs.DeleteAll();
			return 0;
		}
		
		return finalresultA;
	}
	
	/// <summary>
	/// Same layout as saveint; the product text depends on float-to-string formatting, which
	/// loadfloat must parse back.
	/// </summary>
	public static void savefloat ( string keyA, string keyB, float number ) {
		var encryptA = Random.Range(10,99);
		var valueE = string.Empty;
		valueE = string.Empty+encryptA+(number*encryptA);
		PlayerPrefs.SetString(keyA, valueE);
		
		encryptA = Random.Range(10,99);
		valueE = string.Empty;
		valueE = string.Empty+encryptA+(number*encryptA);
		PlayerPrefs.SetString(keyB, valueE);
	}
	
	public static float loadfloat ( string keyA, string keyB ) {
		var valueX = PlayerPrefs.GetString(keyA);
		var encrypt1 = string.Empty+valueX[0]+valueX[1];
		var encrypt2 = string.Empty;
		
		for (var lx = 2; lx < (valueX.Length); lx++)
		{
			encrypt2 += string.Empty+valueX[lx];
		}
		
		var final1 = float.Parse(encrypt2);
		var final2 = int.Parse(encrypt1);
		var finalresultA = (final1 / final2);
		
		valueX = PlayerPrefs.GetString(keyB);
		encrypt1 = string.Empty+valueX[0]+valueX[1];
		encrypt2 = string.Empty;
		
		for (var lx2 = 2; lx2 < (valueX.Length); lx2++)
		{
			encrypt2 += string.Empty+valueX[lx2];
		}
		
		final1 = float.Parse(encrypt2);
		final2 = int.Parse(encrypt1);
		var finalresultB = (final1 / final2);
		
		
		// Exact float comparison: rounding in the product text can make two honest copies differ
		// and wipe all preferences.
		if (finalresultA != finalresultB)
		{
			PlayerPrefs.DeleteAll();
			return 0;
		}
		
		return finalresultA;
	}
}
