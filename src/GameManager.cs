/*
 * Race picker: Start greys the three race pictures and disables the start button. Each race click
 * writes that race's description into the dialog label and enables start, and LoadGame then
 * switches scenes.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	
	public UIButton terran = new UIButton();
	public UIButton protoss = new UIButton();
	public UIButton zerg = new UIButton();
	
	public UITexture terranPic = new UITexture();
	public UITexture protossPic = new UITexture();
	public UITexture zergPic = new UITexture();
	
	public UIButton startbtn = new UIButton();
	
	public UILabel startlbl = new UILabel();
	public UILabel dialoglbl = new UILabel();
	
	
	
	// Use this for initialization
	void Start () {
		
		
		terranPic.color = new Color(0.5f,0.5f,0.5f);
		protossPic.color = new Color(0.5f,0.5f,0.5f);
		zergPic.color = new Color(0.5f,0.5f,0.5f);
		
		// Stays disabled until one of the three race Click handlers enables it.
		startbtn.isEnabled = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		
	 

	
	}
	
	public void Clickterran()
    {
	
		
		dialoglbl.text = "你选择了人族\n来自地球的人类殖民者！";
		startbtn.isEnabled = true;
		startlbl.color = new Color(255,255,255);
		
    }
	
	public void Clickprotoss()
	{
	
		
		dialoglbl.text = "你选择了神族\n一个深受宗教影响的类人种族！";
		startbtn.isEnabled = true;
		startlbl.color = new Color(255,255,255);
		 

	}
	
	public void Clickzerg()
	{
		
		
		dialoglbl.text = "你选择了虫族\n一个共享集体意识的类虫种族！";
		startbtn.isEnabled = true;
		startlbl.color = new Color(255,255,255);
		

	
	}
	
	public void LoadGame()
    {
        // Loads the scene at build index 1 in the build settings.
        Application.LoadLevel(1);
    }
}
