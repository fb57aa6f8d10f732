/*
 * Checks, through the stub launcher and barter model, how the loaded module changes the relation
 * gained by overpaying. Console output is captured and the module is loaded once, and Gain
 * installs a fresh Campaign so that trait XP starts empty.
 */
using System;
using System.IO;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.MountAndBlade;
using Xunit;

public class OverpayTests
{
    private static readonly StringWriter Shown = new StringWriter();

    // The game loads the module once.
    static OverpayTests()
    {
        // Set before loading, so that the module's message, which the stub prints to the console,
        // lands in Shown.
        Console.SetOut(Shown);
        Launcher.LoadModule(AppDomain.CurrentDomain.BaseDirectory);
    }

    private static int Gain(Hero hero, float overpayAmount)
    {
        Campaign.Current = new Campaign();
        return new DefaultBarterModel().CalculateOverpayRelationIncreaseCosts(hero, overpayAmount);
    }

    [Fact]
    public void LoadingShowsTheMessageAndPatchesTheBarter()
    {
        Assert.Contains("True Gifts Loaded", Shown.ToString());
        // The stub's own formula would give 1000000 / 1000 = 1000, so 15 shows that the module
        // replaced the result.
        Assert.Equal(15, Gain(new Hero(), 1000000));
    }

    // At relation 10 a level costs gold/100 (100 to 10000) plus or minus half, plus 11300.
    [Theory]
    [InlineData(0, 11350, 0)]
    [InlineData(0, 11450, 1)]
    [InlineData(50000, 11550, 0)]
    [InlineData(50000, 12050, 1)]
    [InlineData(10000000, 26300, 1)]
    public void LevelCostFollowsGold(int gold, float overpayAmount, int expected)
    {
        // Gold 50000 gives 500 ± 250 plus 11300, a range of 11550 to 12050: the low end buys no
        // level and the high end buys one.
        Assert.Equal(expected, Gain(new Hero { Gold = gold, Relation = 10 }, overpayAmount));
    }

    // The cap of 40 rises 6 for a female, 8 for negative honor, 12 for negative generosity.
    [Theory]
    [InlineData(40, false, 0, 0, 0)]
    [InlineData(40, true, 0, 0, 6)]
    [InlineData(40, false, -1, 0, 8)]
    [InlineData(40, false, 0, -1, 12)]
    [InlineData(40, true, -1, -1, 15)]
    [InlineData(60, true, -1, -1, 6)]
    public void GainStopsFifteenAboveAndAtTheCap(float relation, bool isFemale, int honor, int generosity, int expected)
    {
        // All three raise the cap to 66: from 40 the gain stops at 15, and from 60 it reaches the
        // cap after 6.
        Assert.Equal(expected, Gain(new Hero { Relation = relation, IsFemale = isFemale, Traits = { Honor = honor, Generosity = generosity } }, 100000000));
    }

    [Fact]
    public void OnlyAGainAddsGenerosityXp()
    {
        Gain(new Hero(), 0);
        Assert.Empty(Campaign.Current.PlayerTraitDeveloper.Xp);
        Gain(new Hero(), 150);
        Assert.True(Campaign.Current.PlayerTraitDeveloper.Xp.ContainsKey(DefaultTraits.Generosity));
    }
}
