using UnityEngine;

public class backcheck : MonoBehaviour {
	/// <summary>
	/// Shared by all instances; whichever trigger entry happened last decides it.
	/// </summary>
	public static bool isback;
	// Use this for initialization
	void Start () {
		isback = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		if(col.gameObject.name=="back"){
			isback=true;
		}else{
			isback=false;
		}
	}
}
