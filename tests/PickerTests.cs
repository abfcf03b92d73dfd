/*
 * Checks the level picker, which slides a panel of cards on swipes, types each card's title and
 * locks cards beyond the level saved in PlayerPrefs. It also checks a helper that replays a card's
 * tweens whenever the card is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PickerTests : SceneTest {
	[Fact]
	public void SwipesMoveBetweenCardsLockPastTheSavedLevelAndTypeTheTitle () {
		// Saved level 1 unlocks only the first two cards.
		PlayerPrefs.SetInt("Level", 1);
		Swipe1 picker = Program.BuildPicker();
		Program.Run(Program.FrameTime);
		Transform panel = picker.buttonPanel.transform;
		Button start = picker.start.GetComponent<Button>();
		Text title1 = picker.leveltext[1].GetComponent<Text>();

		// A left drag, frame by frame: the title starts typing; a drag during the slide does nothing.
		Host.SetPointer(400, 300, true);
		Host.Frame(Program.FrameTime);
		Host.SetPointer(100, 300, true);
		Host.Frame(Program.FrameTime);
		Host.SetPointer(100, 300, false);
		Host.Frame(Program.FrameTime);
		Assert.Equal(1, Swipe1.levelno);
		Assert.Equal(1, GlovalScripts.Gv_LevelNum);
		Assert.Equal("M", title1.text);
		Assert.True(picker.GetComponent<AudioSource>().isPlaying);
		Program.Drag(-300, 0);
		Assert.Equal(1, Swipe1.levelno);
		// Each card is 1000 units wide, so the panel sits at -1000 times the card index. The
		// slide's tween is removed once it ends.
		Assert.Equal(-1000, panel.localPosition.x);
		Assert.True(picker.buttonPanel.GetComponent<TweenPosition>() == null);
		Assert.Equal("Mission 2", title1.text);
		// Leaving card 0 turns off its typing component.
		Assert.False(picker.leveltext[0].GetComponent<type>().enabled);
		Assert.True(start.interactable);
		Assert.False(picker.locked.activeSelf);

		Program.Drag(-300, 0);
		Assert.Equal(-2000, panel.localPosition.x);
		// Card 2 is past saved level 1, so start is disabled, the title is hidden and the lock is
		// shown.
		Assert.False(start.interactable);
		Assert.False(picker.leveltext[2].GetComponent<Text>().enabled);
		Assert.True(picker.locked.activeSelf);

		// Right drags go back and stop at the first card.
		for (int i = 0; i < 3; i++) Program.Drag(300, 0);
		Assert.Equal(0, GlovalScripts.Gv_LevelNum);
		Assert.Equal(0, panel.localPosition.x);
		Assert.True(start.interactable);
		Assert.Equal("Mission 1", picker.leveltext[0].GetComponent<Text>().text);
	}

	[Fact]
	public void PlayTweenRestartsItsTweensOnEachEnable () {
		GameObject card = new GameObject("Card");
		card.SetActive(false);
		card.AddComponent<Image>();
		TweenPosition move = card.AddComponent<TweenPosition>();
		move.to = new Vector3(100, 0, 0);
		move.duration = 0.5f;
		TweenScale grow = card.AddComponent<TweenScale>();
		grow.to = new Vector3(1, 1, 1);
		grow.duration = 0.5f;
		card.AddComponent<PlayTween>();

		// On the second pass the tweens would start at their end values unless enabling the card
		// rewinds both of them.
		for (int i = 0; i < 2; i++) {
			card.SetActive(true);
			Program.Run(Program.FrameTime);
			AssertNear(new Vector3(25, 0, 0), card.transform.position);
			AssertNear(new Vector3(0.25f, 0.25f, 0.25f), card.transform.localScale);
			Program.Run(1);
			AssertNear(move.to, card.transform.position);
			AssertNear(grow.to, card.transform.localScale);
			card.SetActive(false);
		}
	}
}
