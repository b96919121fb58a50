/*
 * Drives the game scripts through UnityHost, with a Sensor whose Reply text stands for the
 * sensor's answer. Each test sets the reply, steps frames, and checks the effect on
 * Time.timeScale, the player or a coin, before and after Manager's Play.
 */
using Sensor8888;
using UnityEngine;
using Xunit;

public class UnityScriptsTests
{
    [Fact]
    public void Host_SensorMovesAndStopsPlayer_CoinScores_WallShowsMenu_EscapeShowsPauseMenu()
    {
        var (moved, stopped, player) = UnityHost.Run();
        Assert.True(moved > 0);
        Assert.Equal(stopped, player.transform.position.x);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("Score : 1", player.ScoreText.text);
        Assert.False(player.CoineList[0].activeSelf);
        Assert.True(player.Menue.gameObject.activeSelf);
        Assert.True(Manager.Game.GetComponent<Manager>().Menu.gameObject.activeSelf);   // Escape, pressed last
    }

    [Fact]
    public void SensorReplyNotANumber_ReadsAsZero_FreezesTime()
    {
        using (var sensor = new Sensor(UnityHost.SensorAddress) { Reply = "1" })
        {
            var player = UnityHost.CreateScene();
            Manager.Game.GetComponent<Manager>().Play();
            UnityHost.Frames(2);
            Assert.Equal(1, Time.timeScale);
            // Two frames after a reply that does not parse, the player's input reads 0 and
            // timeScale drops to 0, where the reply "1" had kept it at 1.
            sensor.Reply = "jump";
            UnityHost.Frames(2);
            Assert.Equal(0, player.MCu.Input);
            Assert.Equal(0, Time.timeScale);
        }
    }

    [Fact]
    public void CoinStandsStillWhilePaused_MovesAfterPlay()
    {
        using (var sensor = new Sensor(UnityHost.SensorAddress) { Reply = "0" })
        {
            UnityHost.CreateScene();
            var coin = UnityHost.Scene[2];
            // Before Play the coin stays at x 0 through three frames; it moves to negative x only
            // after Play, with the reply "1".
            UnityHost.Frames(3);
            Assert.Equal(0, coin.transform.position.x);
            sensor.Reply = "1";
            Manager.Game.GetComponent<Manager>().Play();
            UnityHost.Frames(2);
            Assert.True(coin.transform.position.x < 0);
        }
    }
}
