/*
 * Each test builds the block through Program.Build, calls Deploy, and advances coroutines with
 * Time.Step, each call being one frame of the given length. It then checks the material colour:
 * only alpha changes after a deploy, the alpha after Blink, and the alpha after the block is
 * deactivated and reactivated.
 */
using UnityEngine;
using Xunit;

public class TerrainGapFillTests
{
    [Fact]
    public void DeployPulsesAlphaOnly()
    {
        var (_, gapFill, material) = Program.Build();
        gapFill.Deploy(true);
        Time.Step(1f);
        Time.Step(1f);
        Time.Step(0.125f);
        Time.Step(0.125f);
        // Record struct equality compares all four fields exactly, so this also checks that r, g
        // and b still hold the values Build set.
        Assert.Equal(new(0.2f, 0.6f, 0.4f, 0.625f), material.color);
    }

    [Fact]
    public void BlinkGoesFast()
    {
        var (_, gapFill, material) = Program.Build();
        gapFill.Deploy(false);
        Time.Step(0.0625f);
        gapFill.Blink();
        Time.Step(0.0625f);
        Time.Step(0.0625f);
        Assert.Equal(0.75f, material.color.a);
    }

    [Fact]
    public void DisableStopsPulseForGood()
    {
        var (block, gapFill, material) = Program.Build();
        gapFill.Deploy(false);
        block.SetActive(false);
        block.SetActive(true);
        Time.Step(0.125f);
        Time.Step(0.125f);
        Assert.Equal(1f, material.color.a);
    }
}
