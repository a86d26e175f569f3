/*
 * Checks the timer text after 60 frames, then that one frame from 1:59:99 rolls over to two
 * minutes and sets the static timeup.
 */
using UnityEngine;
using Xunit;

public class TimerTests {
	[Fact]
	public void Timer_counts_into_its_text_and_time_is_up_at_two_minutes() {
		Play.Load(3);
		Timer timer = Scenes.Find<Timer>();
		Scenes.Frames(60);
		Assert.Equal("0:1:22", timer.timer.text);
		Assert.False(Timer.timeup);
		timer.minutes = 1;
		timer.seconds = 59;
		timer.miliseconds = 99;
		Scenes.Frame();
		Assert.Equal("2:0:2", timer.timer.text);
		Assert.True(Timer.timeup);
	}
}
