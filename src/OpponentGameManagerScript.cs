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
			// starts.
			GameConstant.OpponentCarProperties.SynchronizeProperties(GameConstant.GameLevel);

            CC.boost = GameConstant.OpponentCarProperties.Boost;
            CC.brakeTorque = GameConstant.OpponentCarProperties.Brake;
            CC.topSpeed = GameConstant.OpponentCarProperties.TopSpeed;
            CC.engineTorque = GameConstant.OpponentCarProperties.EngineTorque;
			
       }


    }
	
	
}
