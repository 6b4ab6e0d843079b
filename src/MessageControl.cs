using UnityEngine;


public class MessageControl : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Needs a TweenScale on the same object. When the scale-in ends, the move and fade start.
		EventDelegate.Add(gameObject.GetComponent<TweenScale>().onFinished, TweenControl);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	//销毁消息对象
	public void MessageDestroy()
	{
		Destroy(this.gameObject);
	}

	//移动和淡出动画
	public void TweenControl()
	{
		gameObject.GetComponent<TweenPosition>().PlayForward();
		gameObject.GetComponent<TweenAlpha>().PlayForward();
	}
}
