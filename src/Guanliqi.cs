/*
 * Runs an idle resource game in which crystal and larva totals grow at each fixed step by their
 * per-step speeds. Update rewrites every label from those fields each frame. Two purchase handlers
 * spend one resource to raise the other resource's speed. Start schedules Drama every 2.1 seconds
 * after a one-second delay, and Drama reveals the story and then the game panels. The menu
 * handlers swap the menu panel for one of three subpanels.
 */
using UnityEngine;

public class Guanliqi : MonoBehaviour 
{
	
	public UILabel dramalbl = new UILabel();
	UITextList dramalist;
	public UILabel shuijinglbl = new UILabel();
	public UILabel youchonglbl = new UILabel();
	public UILabel shuijingshengchanlbl = new UILabel();
	public UILabel shuijingkuanglbl = new UILabel();

	public UILabel chongchaoshengchanlbl = new UILabel();
	public UILabel chongchaokuanglbl = new UILabel();

	public GameObject yearinfo;
	public GameObject bg;
	public GameObject fazhanpanel;
	public GameObject titlebtnpanel;
	public GameObject menupanel;
	public GameObject shuijing;
	public GameObject lingtu;
	public GameObject chongchao;
	public GameObject message;//消息预设
	double shuijingdata;
	/// <summary>
	/// Larvae start at 200, which is enough for one mine at 150 larvae, leaving 50.
	/// </summary>
	double youchongdata = 200;
	double youchongspeed;
	double shuijingspeed;
	double lingtuspeed;
	double lingtudata = 100;
	double shuijingkuang;
	double chongchaokuang;

	Player player;

	/// <summary>
	/// Index of the next story line that Drama shows.
	/// </summary>
	public int i;

	string[] lines = {"你睁开双眼","周围一片荒芜","你不知道自己在哪里","你努力回想","头部传来一阵剧痛","你想起来了","整个城市被他们用核弹摧毁","为了复仇，你必须生存下去","你驾着你的飞船四处奔逃","最终你来到一个无人的荒芜星球","并且补给全无","你四处搜寻","发现了一个巨大的巢体","你进去探索","找到了它的控制中枢","但是没有能源，似乎无法启动","虫巢不远处你找到一片破旧的水晶矿"	
								,"那，也许就是你们生存的希望"};

	void Awake()
	{


	}

	// Use this for initialization
	void Start () 
	{

		player = new Player();
		shuijinglbl.text = "水晶\n数量个" + shuijingdata + "\n生产速度：" + (shuijingspeed*50).ToString() + "个/秒";
		youchonglbl.text = "幼虫\n数量只" + youchongdata.ToString("0") + "\n生产速度：" + (youchongspeed*50).ToString("0") + "只/秒";
		shuijingshengchanlbl.text = "水晶生产信息\n总数量：    " + shuijingdata + "\n生产速度：    " + (shuijingspeed*50)+"个/秒\n生产加成：    0%";
		shuijingkuanglbl.text = "开采效果：水晶生产速度+50个/秒\n开采数量" + shuijingkuang+ "/120\n开采消耗：幼虫x150只";
		chongchaoshengchanlbl.text = "幼虫生产信息\n总数量" + youchongdata.ToString("0") + "\n生产速度：" + (youchongspeed*50).ToString("0") + "只/秒\n生产加成    0%";
		chongchaokuanglbl.text = "建造效果：幼虫生产速度+1只/秒"+"\n建造数量："+ chongchaokuang+"/120"+"\n建造消耗：水晶x2000个";
		// dramalbl must carry a UITextList; otherwise dramalist is null and Drama throws when it
		// adds a line.
		dramalist = dramalbl.GetComponent<UITextList>();

		TextAsset binAsset = Resources.Load("test.txt", typeof(TextAsset)) as TextAsset;	

		InvokeRepeating("Drama",1.0f,2.1f);


	}
	
	// Update is called once per frame
	void Update () 
	{
		// These labels are rebuilt every frame, so text set by the click handlers lasts only until
		// the next frame.
		shuijinglbl.text = "水晶\n数量个" + shuijingdata + "\n生产速度：" + (shuijingspeed*50).ToString() + "个/秒";
		youchonglbl.text = "幼虫\n数量只" + youchongdata.ToString("0") + "\n生产速度：" + (youchongspeed*50).ToString("0") + "只/秒";
		shuijingshengchanlbl.text = "水晶生产信息\n总数量：    " + shuijingdata + "\n生产速度：    " + (shuijingspeed*50)+"个/秒\n生产加成：    0%";
		shuijingkuanglbl.text = "开采效果：水晶生产速度+50个/秒\n开采数量" + shuijingkuang+ "/120\n开采消耗：幼虫x150只";
		chongchaoshengchanlbl.text = "幼虫生产信息\n总数量" + youchongdata.ToString("0") + "\n生产速度：" + (youchongspeed*50).ToString("0") + "只/秒\n生产加成    0%";
		chongchaokuanglbl.text = "建造效果：幼虫生产速度+1只/秒"+"\n建造数量："+ chongchaokuang+"/120"+"\n建造消耗：水晶x2000个";

	}

	// Runs at the fixed timestep, 50 times a second whatever the frame rate, so the labels show
	// speed times 50 as the per-second rate.
	void FixedUpdate()
	{
		shuijingdata += shuijingspeed;
		youchongdata += youchongspeed;

	}

	//剧情顺序滚动
	void Drama()
	{
		// At indexes 12, 14 and 16 a panel is switched on and that index's line is still added, so
		// the background appears together with the twelfth-index line.
		if(i==12)
			bg.SetActive(true);
		else if(i==14)
			titlebtnpanel.SetActive(true);
		else if(i==16)
			fazhanpanel.SetActive(true);
		else if(i>=lines.Length)
		{
			// Once all 18 lines are shown, the repeat stops and the return keeps lines[i] from
			// being read past its end.
			CancelInvoke("Drama");
			return;
		}
		dramalist.Add(lines[i]);
		i++;
	}

	public void ShuijingClick()
	{
		menupanel.SetActive(false);
		shuijing.SetActive(true);
	}

	public void KuozhangClick()
	{
		menupanel.SetActive(false);
		lingtu.SetActive(true);
	}

	public void ChongchaoClick()
	{
		menupanel.SetActive(false);
		chongchao.SetActive(true);
	}

	public void BackClick()
	{
		// Hides all three subpanels, whichever one is open.
		chongchao.SetActive(false);
		shuijing.SetActive(false);
		lingtu.SetActive(false);
		menupanel.SetActive(true);
	}

	//开采按钮点击
	public void ShuijingkuangClick()
	{
		// With fewer than 150 larvae nothing changes.
		if(youchongdata >= 150)
		{
			youchongdata -= 150;	
			// Adds 1 per fixed step, shown as +50 per second.
			shuijingspeed += 1;
			shuijingkuang += 1;
			shuijingshengchanlbl.text = "水晶生产信息\n总数量" + shuijingdata + "\n生产速度：" + (shuijingspeed*50)+"个/秒\n生产加成    0%";
		}
		else
		{
		}

	}

	//建造按钮点击
	public void ChongchaokuangClick()
	{
		// With one mine (50 crystals a second), reaching the 2000-crystal cost from zero takes 40
		// seconds.
		if(shuijingdata >= 2000)
		{
			shuijingdata -= 2000;
			// 0.02 per fixed step times 50 gives the +1 larva per second promised on the build label.
			youchongspeed += 0.02;
			chongchaokuang += 1;
			chongchaoshengchanlbl.text = "幼虫生产信息\n总数量" + youchongdata + "\n生产速度：" + (youchongspeed*50).ToString("0") + "只/秒\n生产加成    0%";	
		}
		else
		{
		}
	}

	public void ShowMsg()
	{	
		// Each call adds a new copy of the message prefab as a child of this object.
		NGUITools.AddChild(gameObject, message);
	}
}
