using UnityEngine;
using RGSK;

public class OpponentGameManagerScript : MonoBehaviour {


    private Car_Controller CC;
    public GameObject OpponentGameManager;
	// Use this for initialization
	void Start () {
        // Car_Controller is looked up on the parent chain. Without one, the opponent car keeps its
        // own values.
        CC = OpponentGameManager.GetComponentInParent<Car_Controller>();
        Debug.Log("here");
        if (CC != null)
        {        

            
          Debug.Log("here");

            Debug.Log(GameConstant.GameLevel);
			// Stats come from GameLevel, so GameLevel must already hold the chosen level when this
			// starts. The 1.0f factor turns each value into a float.
			GameConstant.OpponentCarProperties.SynchronizeProperties(GameConstant.GameLevel);

            CC.boost = 1.0f * GameConstant.OpponentCarProperties.Boost;
            CC.brakeTorque = 1.0f * GameConstant.OpponentCarProperties.Brake;
            CC.topSpeed = 1.0f * GameConstant.OpponentCarProperties.TopSpeed;
            CC.engineTorque = 1.0f * GameConstant.OpponentCarProperties.EngineTorque;
			
       }


    }
	
	
}
