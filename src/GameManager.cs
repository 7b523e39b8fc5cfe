/*
 * Menu buttons set GameConstant.GameLevel; training also loads the Training scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
	public void OnTrainingSelection()
	{
		GameConstant.GameLevel = 0;
		SceneManager.LoadScene("Training");
	}

	public void OnRaceSelection()
	{
		GameConstant.GameLevel = 1;
	}
}
