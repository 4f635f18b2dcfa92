/*
 * Initialize sets bought when PlayerPrefs holds 1 under the object's name.
 */
using UnityEngine;

public class PaidTab: MonoBehaviour
{
	public bool bought;

	public void Initialize()
	{
		bought = PlayerPrefs.GetInt(name) == 1;
	}
}
