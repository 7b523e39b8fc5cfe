using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved coin balance once at start. GetCoins also seeds first-run defaults.
/// </summary>
public class CoinsControllerScript : MonoBehaviour
{

	public Text Coins;

	// Use this for initialization
	void Start()
	{
		Coins.text = GameConstant.PlayerProperties.GetCoins();
	}

	// Update is called once per frame
	void Update()
	{

	}
}
