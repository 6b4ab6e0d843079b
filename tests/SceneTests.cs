/*
 * The scene tests play the example scenes through Program.Type, as a user would, and read the
 * screen through labels found by name. Each starts from a fresh save folder and Program.Start, or
 * from an empty scene, because Engine keeps its objects, frame count and frame rate in static
 * fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The example's own scenes, clicked and waited on as a user types it.
public class SceneTests
{
	static void Play(params string[] lines)
	{
		foreach (string line in lines) Program.Type(line);
	}

	/// <summary>
	/// Engine.Find returns the first object with the name, active or not, and null once it is
	/// destroyed or its scene unloaded.
	/// </summary>
	static GameObject Find(string name)
	{
		return Engine.Find(name);
	}

	static string Text(string name)
	{
		return Find(name).GetComponent<UILabel>().text;
	}

	static double Amount(string name)
	{
		// The number on the label's second line after its first three characters; a one-line label
		// throws.
		return double.Parse(Text(name).Split('\n')[1].Substring(3));
	}

	static void OpenGame()
	{
		DataTests.SaveFolder();
		Program.Start();
		// zerg enables startbtn, whose click loads scene 1; Type then runs that scene's first
		// frame.
		Play("zerg", "startbtn");
	}

	// label1 fades for 2 s, then label3 and label4 each type and take their click.
	static void EndStory()
	{
		// The waits outlast label1's 100-frame fade and the typing, so neither click comes while
		// its label is still typing.
		Play("wait 3", "label3", "wait 2", "label4");
	}

	[Fact]
	public void RaceScreenStartsOnlyAfterARaceIsPicked()
	{
		DataTests.SaveFolder();
		Program.Start();
		Assert.Equal(0.5f, Find("zergPic").GetComponent<UITexture>().color.r);
		Assert.False(Find("startbtn").GetComponent<UIButton>().isEnabled);
		Play("startbtn");
		Assert.NotNull(Find("GameManager"));
		Play("protoss");
		Assert.Equal("你选择了神族\n一个深受宗教影响的类人种族！", Text("dialoglbl"));
		Assert.Equal(255f, Find("startlbl").GetComponent<UILabel>().color.r);
		Assert.True(Find("startbtn").GetComponent<UIButton>().isEnabled);
		Play("startbtn");
		Assert.Null(Find("GameManager"));
		Assert.NotNull(Find("UI Root"));
	}

	[Fact]
	public void StoryListAddsALineEachStepRevealsPanelsAndStops()
	{
		OpenGame();
		for (int frame = 1; frame <= 45 * Engine.framesPerSecond; frame++)
		{
			Engine.Frame();
			// Nothing before frame 50, then one line at frame 50 and one more each 105 frames,
			// capped at 18: frame 155 gives 2, frame 1310 gives 13 and turns bg on.
			int lines = frame < 50 ? 0 : System.Math.Min(18, 1 + (frame - 50) / 105);
			Assert.Equal(lines, Text("dramalbl") == "" ? 0 : Text("dramalbl").Split('\n').Length);
			Assert.Equal(lines >= 13, Find("bg").activeSelf);
			Assert.Equal(lines >= 15, Find("titlebtnpanel").activeSelf);
			Assert.Equal(lines >= 17, Find("fazhanpanel").activeSelf);
		}
		Assert.StartsWith("你睁开双眼\n周围一片荒芜\n", Text("dramalbl"));
		Assert.EndsWith("\n那，也许就是你们生存的希望", Text("dramalbl"));
	}

	[Fact]
	public void PanelsOpenFromTheMenuAndBackReturnsToIt()
	{
		OpenGame();
		EndStory();
		foreach (string[] p in new[] { new[] { "shuijingbtn", "shuijing", "shuijingback" }, new[] { "kuozhangbtn", "lingtu", "lingtuback" }, new[] { "chongchaobtn", "chongchao", "chongchaoback" } })
		{
			Play(p[0]);
			Assert.False(Find("menupanel").activeSelf);
			Assert.True(Find(p[1]).activeSelf);
			Play(p[2]);
			Assert.True(Find("menupanel").activeSelf);
			Assert.False(Find(p[1]).activeSelf);
		}
	}

	[Fact]
	public void MineAndHiveSpendWhenThereIsEnoughAndProductionGrowsEachFrame()
	{
		OpenGame();
		EndStory();
		Play("shuijingbtn", "shuijingkuangbtn");
		Assert.Equal(50, Amount("youchonglbl"));
		Assert.Contains("开采数量1/120", Text("shuijingkuanglbl"));
		Play("shuijingkuangbtn");
		Assert.Equal(50, Amount("youchonglbl"));
		Assert.Contains("开采数量1/120", Text("shuijingkuanglbl"));
		double crystals = Amount("shuijinglbl");
		Engine.Frame();
		Assert.Equal(crystals + 1, Amount("shuijinglbl"));
		Assert.EndsWith("生产速度：50个/秒", Text("shuijinglbl"));
		// Production keeps to the fixed step at another frame rate.
		crystals = Amount("shuijinglbl");
		// At 100 frames a second the fixed budget gains 50 a frame and spends 100 a step, so 100
		// frames run 50 fixed steps and still add 50.
		Engine.framesPerSecond = 100;
		// framesPerSecond is shared by every later test, so it is restored even if the wait
		// throws.
		try { Play("wait 1"); }
		finally { Engine.framesPerSecond = 50; }
		Assert.Equal(crystals + 50, Amount("shuijinglbl"));

		Play("shuijingback", "chongchaobtn", "chongchaokuangbtn");
		Assert.Contains("建造数量：0/120", Text("chongchaokuanglbl"));
		Play("wait 40");
		crystals = Amount("shuijinglbl");
		Play("chongchaokuangbtn");
		Assert.Equal(crystals - 2000 + 1, Amount("shuijinglbl"));
		Assert.Contains("建造数量：1/120", Text("chongchaokuanglbl"));
		Play("wait 1");
		Assert.Equal(51, Amount("youchonglbl"));
		Assert.EndsWith("生产速度：1只/秒", Text("youchonglbl"));
	}

	[Fact]
	public void MessageScalesInMovesFadesAndIsGoneEachTime()
	{
		OpenGame();
		EndStory();
		for (int round = 0; round < 2; round++)
		{
			Play("msgbtn");
			GameObject message = Find("message(Clone)");
			// One frame after the click the scale tween stands at 1/15; after 15 more it has ended
			// at 1.
			Assert.InRange(message.transform.localScale.x, 0.01f, 0.99f);
			Play("wait 0.3");
			Assert.Equal(1f, message.transform.localScale.x);
			Play("wait 0.5");
			Assert.InRange(message.transform.localPosition.y, 1f, 99f);
			Assert.InRange(message.GetComponent<UILabel>().alpha, 0.01f, 0.99f);
			Play("wait 1");
			// Object.Destroy takes effect at the end of the frame, after which Find returns null;
			// the prefab message stays for the second round.
			Assert.Null(Find("message(Clone)"));
		}
		Assert.NotNull(Find("message"));
	}

	[Fact]
	public void FullScreenStoryTakesEachClickOnlyAfterItsTyping()
	{
		OpenGame();
		Assert.Equal("第一章", Text("label1"));
		// 2.04 s is 102 frames, past label1's 100-frame fade; the label3 click that follows comes
		// while it is typing and leaves label4 hidden.
		Play("wait 2.04", "label3");
		Assert.True(Find("label3").activeSelf);
		Assert.False(Find("label4").activeSelf);
		Play("wait 1");
		Assert.Equal("你从昏迷中醒来\n四周一片死寂", Text("label3"));
		// Searched over every object because Find returns only the first with a name.
		Assert.Contains(Engine.objects, o => o.name == "clickContinueTips" && o.activeInHierarchy);
		Play("label3", "label4");
		Assert.False(Find("label3").activeSelf);
		Assert.NotNull(Find("FullScreenTween"));
		Assert.DoesNotContain(Engine.objects, o => o.name == "clickContinueTips" && o.activeInHierarchy);
		Play("wait 1", "label4");
		Assert.Null(Find("FullScreenTween"));
		Assert.True(new[] { "bg", "charinfo", "homepanel" }.All(name => Find(name).activeSelf));
	}

	[Fact]
	public void ViewportCameraFollowsItsCorners()
	{
		Engine.Load(delegate { });
		Camera camera = Scenes.ViewportCamera();
		Engine.Frame();
		// The corners project to (100, 500) and (500, 200) on the 800x600 screen: x 100 / 800 =
		// 0.125, y 200 / 600, and width 400 / 800 and height 300 / 600 are both 0.5.
		Assert.Equal(new Rect(0.125f, 200f / 600, 0.5f, 0.5f), camera.rect);
		Assert.Equal(0.5f, camera.orthographicSize);
		camera.GetComponent<UIViewport>().bottomRight.position = new Vector3(300, -100, 0);
		Engine.Frame();
		// bottomRight at x 300 projects to 700, so the width is 600 / 800 = 0.75.
		Assert.Equal(0.75f, camera.rect.width);
	}
}
