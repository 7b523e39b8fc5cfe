// Stand-in for the racing kit (namespace RGSK): the parts the scripts reach, kept plain. There is
// no race: no driving, no AI, no laps.
using System.Collections;
using UnityEngine;

namespace RGSK
{
	/// <summary>
	/// The showroom camera, on or off.
	/// </summary>
	public class MenuCamera : MonoBehaviour
	{
	}

	public class SoundManager : MonoBehaviour
	{
		public static SoundManager instance;
		public AudioClip buttonClick;
		public AudioClip loadingSound;

		void Awake()
		{
			instance = this;
		}

		public void Button_Click()
		{
			GetComponent<AudioSource>().PlayOneShot(buttonClick);
		}

		public void LoadingSound()
		{
			GetComponent<AudioSource>().PlayOneShot(loadingSound);
		}
	}

	/// <summary>
	/// Takes the player's car and name, and counts the race in: 3, 2, 1, a second apart, into
	/// GameConstant.Countdown.
	/// </summary>
	public class RaceManager : MonoBehaviour
	{
		public GameObject playerCar;
		public string playerName;

		void Start()
		{
			StartCoroutine(Countdown());
		}

		IEnumerator Countdown()
		{
			GameConstant.Countdown = 3;
			while (GameConstant.Countdown > 1)
			{
				yield return new WaitForSeconds(1f);
				GameConstant.Countdown--;
			}
		}
	}

	public class Car_Controller : MonoBehaviour
	{
		public float boost;
		public float brakeTorque;
		public float topSpeed;
		public float engineTorque;
	}
}
