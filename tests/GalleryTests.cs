/*
 * Drives the gallery through Gallery.Play with typed lines and checks the changes that each line
 * prints. The constructor calls Gallery.Begin, and xUnit runs it for every test, so each test
 * starts from a freshly built scene. Static state outside the scene, such as Cursor.visible,
 * carries over between tests. All tests share the one static Engine, so the assembly setting turns
 * parallel runs off.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GalleryTests
{
	public GalleryTests()
	{
		Gallery.Begin();
	}

	static string Play(string lines)
	{
		StringWriter output = new StringWriter();
		Gallery.Play(new StringReader(lines), output);
		return output.ToString();
	}

	[Fact]
	public void AKeyGoesDownOnceALineAndWalkingCrossesTheOpenGallery()
	{
		// E held for three frames is one press, since down lasts only the first frame; the next E
		// moves the dialogue on.
		Play("go Guy1\nE *3");
		Assert.Contains("Super! Wonderful!", Play("E"));
		// Walking between visitors passes a frame outside both, so Guy1's exit hides the panel and
		// its portrait.
		string walk = Play("go Guy2");
		Assert.Contains("panel hidden", walk);
		Assert.Contains("Guy1 person hidden", walk);
	}

	[Fact]
	public void EachVisitorSaysItsLinesInOrder()
	{
		// Each row holds the visitor, the number of presses its lines take, the start of its first
		// line and text from its last.
		string[][] visitors = {
			new string[] { "Guy1", "10", "The colours!", "press R to restart." },
			new string[] { "Guy2", "9", "Whoa yeah.", "Right Mouse Button to zoom." },
			new string[] { "Guy3", "10", "Eh.", "press E to interact." },
			new string[] { "Guy4", "8", "Have you heard?", "Joey's an idiot." },
			new string[] { "Guy7", "11", "Hmm? Oh hello.", "press X to exit." },
			new string[] { "Guy8", "6", "I'm not the tallest", "press C to crouch." },
			new string[] { "Guy9", "10", "It's trash!", "hold Shift to run." }
		};
		foreach (string[] visitor in visitors)
		{
			string first = Play("go " + visitor[0] + "\nE");
			Assert.Contains("dialogue says \"" + visitor[2], first);
			Assert.Contains("panel shown", first);
			string said = "";
			// Presses two up to the count must each print a dialogue change not seen before; Guy8,
			// with 6, gets five more presses.
			for (int i = 1; i < int.Parse(visitor[1]); i++)
			{
				string line = Play("E");
				Assert.Contains("dialogue says", line);
				Assert.DoesNotContain(line, said);
				said += line;
			}
			Assert.Contains(visitor[3], said.Substring(said.LastIndexOf("dialogue says")));
			Assert.DoesNotContain("says", Play("E"));
			Play("go out");
		}
	}

	[Fact]
	public void Guy4sPortraitsFollowTheSpeaker()
	{
		Play("go Guy4\nE\nE");
		string third = Play("E");
		Assert.Contains("Guy4 person1 hidden", third);
		Assert.Contains("Guy4 person3 shown", third);
		string fourth = Play("E");
		Assert.Contains("Guy4 person2 shown", fourth);
		Assert.Contains("Guy4 person3 hidden", fourth);
	}

	[Fact]
	public void LeavingAVisitorHidesThePanelAndStartsAgain()
	{
		Play("go Guy8\nE\nE");
		string away = Play("go out");
		Assert.Contains("panel hidden", away);
		Assert.Contains("Guy8 person hidden", away);
		Assert.Contains("dialogue says \"\"", away);
		Assert.Contains("I'm not the tallest person", Play("go Guy8\nE"));
	}

	[Fact]
	public void EAwayFromTheVisitorsShowsNothing()
	{
		string output = Play("E");
		Assert.DoesNotContain("panel", output);
		Assert.DoesNotContain("says", output);
	}

	[Fact]
	public void CCrouchesAndLettingGoStandsUp()
	{
		Assert.Contains("Main Camera height 0.52", Play("C *30"));
		Assert.Contains("Main Camera height 0.80", Play("*30"));
	}

	[Fact]
	public void TheRightMouseButtonZoomsAndLettingGoZoomsOut()
	{
		Assert.Contains("Main Camera field of view 49.0", Play("Mouse1 *50"));
		Assert.Contains("Main Camera field of view 71.0", Play("*50"));
	}

	[Fact]
	public void RBuildsTheSceneAnew()
	{
		GameObject door = GameObject.Find("SecretDoor");
		// A door, a visitor's panel and a crouch are set up so that the reload has something to
		// undo. Height 0.78 is the value that Build gives the camera.
		Play("go SecretDoor\nE\ngo Guy1\nE\nC *10");
		string output = Play("R");
		Assert.Contains("SecretDoor opendoor False", output);
		Assert.Contains("panel hidden", output);
		Assert.Contains("dialogue says \"\"", output);
		Assert.Contains("Main Camera height 0.78", output);
		Assert.NotSame(door, GameObject.Find("SecretDoor"));
		Assert.DoesNotContain("panel", Play("E"));
	}

	[Fact]
	public void TheCursorHidesAndXQuits()
	{
		// Cursor.visible is static and outlives Begin, so it is set to shown here for the change
		// to print.
		Cursor.visible = true;
		// Play stops reading at quit, so the lines after X never run and "quit" is the last
		// output.
		string output = Play("X\ngo Guy1\nE");
		Assert.Contains("cursor hidden", output);
		Assert.EndsWith("quit\n", output);
	}

	[Fact]
	public void TheSecretDoorOpensOnceOnE()
	{
		Assert.DoesNotContain("door", Play("E"));
		string open = Play("go SecretDoor\nE");
		Assert.Contains("SecretDoor opendoor True", open);
		Assert.Contains("SecretDoor plays door", open);
		// 150 frames outlast the two-second door clip, and neither they nor a second E bring any
		// door change or sound.
		Assert.DoesNotContain("door", Play("*150\nE"));
	}

	[Fact]
	public void TheLightAreaSwitchesItsLights()
	{
		string inside = Play("go lightarea1");
		string outside = Play("go out");
		for (int i = 1; i <= 6; i++)
		{
			Assert.Contains("light" + i + " on", inside);
			Assert.Contains("light" + i + " off", outside);
		}
		for (int i = 1; i <= 4; i++)
		{
			Assert.Contains("light" + i + "b off", inside);
			Assert.Contains("light" + i + "b on", outside);
		}
	}

	[Fact]
	public void TheInstructionsShowInTheirTrigger()
	{
		Assert.Contains("instructions shown", Play("go Instructions"));
		Assert.Contains("instructions hidden", Play("go out"));
	}

	[Fact]
	public void FiguresTurnLevelToTheCamera()
	{
		// From the origin, with height left out, the way from Guy3 at (-4, 0, 6) to the camera is
		// (4, -6). Over its length of 7.21 that gives (0.55, 0.00, -0.83). Crouching changes only
		// the height, so the facing stays.
		Assert.Contains("Guy3 faces (0.00, 0.00, -1.00)", Play("go Guy3"));
		Assert.DoesNotContain("faces", Play("C *30"));
		Assert.Contains("Guy3 faces (0.55, 0.00, -0.83)", Play("go out"));
	}

	[Fact]
	public void ThePlaylistStartsAnotherTrackWhenOneEnds()
	{
		// The first frame starts a track. 300 frames, or 5 s, outlast either track of 3 s or 4 s,
		// so another one starts.
		Assert.Contains("Playlist plays track", Play("*1"));
		Assert.Contains("Playlist plays track", Play("*300"));
	}

	[Fact]
	public void TheTestTriggerKnowsThePlayerIsIn()
	{
		Play("go test");
		Assert.True(GameObject.Find("test").GetComponent<test>().inrange);
		Play("go out");
		Assert.False(GameObject.Find("test").GetComponent<test>().inrange);
	}
}
