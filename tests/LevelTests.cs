using UnityEngine;
using Xunit;

public class LevelTests : Level
{
	[Fact]
	public void PickUpsCountOnTheHud()
	{
		Money coin = Script<Money>(typeof(AudioSource), typeof(Renderer));
		coin.crashSound = new AudioClip();
		Make("Shine", typeof(Renderer)).transform.parent = coin.transform;
		Kost kost = Script<Kost>();
		kost.GuiSystem = gui;
		Engine.Send("Start");
		coin.SendMessage("OnTriggerEnter", sheep.collider);
		coin.SendMessage("OnTriggerEnter", sheep.collider);
		kost.SendMessage("OnTriggerEnter", sheep.collider);
		Assert.Equal("100", moneyCount.guiText.text);
		Assert.Equal(new[] { coin.crashSound }, coin.audio.oneShots);
		Assert.False(coin.renderer.enabled || coin.transform.GetChild(0).renderer.enabled);
		Assert.Equal("1 / 1", kostCount.guiText.text);
		Assert.Same(gui.TexturesKostOn, gui.MatKost.mainTexture);
		Assert.False(coin || kost);
	}
}
