/*
 * Plays a four-label full-screen intro and then brings back the home UI. Start fills the labels
 * from the NewPlayer table row picked by fulltweenstep and wires the callbacks. When label1's fade
 * ends, labels 1–2 hide and label3 shows; its typewriter finishing enables its button and the
 * continue hint. Clicking label3 swaps to label4, and clicking label4 destroys the panel and shows
 * bg, charinfo and homepanel again.
 */
using UnityEngine;

/**********************************************
*全屏动画效果管理脚本
* 根据编辑器里面的动画顺序，执行全屏动画特效,
* 隐藏UI,注册动画解离听,根据下一个动画的名字找到它并执行
 * 相应动画
 * 
 * label1属于新手冒险动画组件
**********************************************/
public class FullSreenTween : MonoBehaviour {


	public GameObject FullScreenTween;//全屏动画界面
	public GameObject label1;
	public GameObject label2;
	public GameObject label3;
	public GameObject label4;
	
	public GameObject homepanel;
	public GameObject bg;
	
	public GameObject charinfo;
	public GameObject textlist;
	
	public GameObject clickContinueTips;//继续信息
	GameObject go;
	
	public NewPlayer newpalyer;
	public GameObject go_newplayer;
	
	void Awake()
	{

		
	}
	
	// Use this for initialization
	void Start () {
		
		
		
		//生成新手继续提示1
		go =NGUITools.AddChild(FullScreenTween, clickContinueTips);
		// The hint is cloned under FullScreenTween, so destroying that panel in EndButton2 also
		// removes it.
		go.transform.localPosition = new Vector3(2, -580, 0);
		go.name = "clickContinueTips";
		go.SetActive(false);
		
		
		
		// Must run before the text lookups below, which index the table with this component's
		// fulltweenstep.
		newpalyer = go_newplayer.GetComponent<NewPlayer>();
		
		label3.SetActive(false);
		label4.SetActive(false);
		// Both buttons stay disabled, so clicks on them are ignored until the matching typewriter
		// callback enables them.
		label4.GetComponent<UIButton>().isEnabled =false;
		label3.GetComponent<UIButton>().isEnabled =false;
		
		//按钮3点击时显示4,隐藏3
		label1.GetComponent<UILabel>().text = newpalyer.Table_fullScreenDramaTween[newpalyer.fulltweenstep].label1;
		label2.GetComponent<UILabel>().text = newpalyer.Table_fullScreenDramaTween[newpalyer.fulltweenstep].label2;
		//把#替换为回车
		label3.GetComponent<UILabel>().text = newpalyer.Table_fullScreenDramaTween[newpalyer.fulltweenstep].label3.Replace("#","\n");
		label4.GetComponent<UILabel>().text = newpalyer.Table_fullScreenDramaTween[newpalyer.fulltweenstep].label4.Replace("#","\n");
		
		// This fade finishing is the only step that moves the sequence from labels 1–2 to label3.
		EventDelegate.Add(label1.GetComponent<TweenAlpha>().onFinished, TweenControl);
		//在1播放动画完成后，显示按钮3，开启按钮3点击功能。
		EventDelegate.Add(label3.GetComponent<TypewriterEffect>().onFinished, ThirdControl);
		EventDelegate.Add(label4.GetComponent<TypewriterEffect>().onFinished, FourthControl);

		
		//按钮点击事件
        UIEventListener.Get(label3).onClick = EndButton1;
        UIEventListener.Get(label4).onClick = EndButton2;
            
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	// 动画1播放完成后，执行隐藏1
	void TweenControl()
	{
		 label1.SetActive(false);  
    	 label2.SetActive(false);
    	
    	 label3.SetActive(true); 
    	 
	}

	
	// Tween完成后激活按钮
	void ThirdControl()
	{
		label3.GetComponent<UIButton>().isEnabled = true;
		//显示新手继续提示
		go.SetActive(true);

	}
	void FourthControl()
	{
		label4.GetComponent<UIButton>().isEnabled =true;
		//显示新手继续提示
		go.SetActive(true);

		
	}
	// 结束1 激活2
	void EndButton1(GameObject button)
	{
		 label3.SetActive(false);  
    	 // label4's button stays disabled until FourthControl runs when its typewriter finishes.
    	 label4.SetActive(true); 
    	 
    	 //新手继续提示
    	 go.SetActive(false);
		
	}
	
	void EndButton2(GameObject button)
	{
    	//抹杀这个全屏动画
    	Destroy(FullScreenTween);


    	//恢复显示UI 
    	 bg.SetActive(true);
        charinfo.SetActive(true);
        homepanel.SetActive(true);

		//新手继续提示
    	 go.SetActive(false);
		
	}
	
	
	
		
	
}
