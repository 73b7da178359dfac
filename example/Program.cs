/*
 * Builds a tinted block carrying a TerrainGapFill, then runs 30 frames of 0.1 seconds each,
 * calling Blink at frame 15 and deactivating the block at frame 25, and prints the material's
 * alpha after every frame.
 */
using System;
using UnityEngine;

public static class Program
{
    // Renderer first: Awake looks it up.
    public static (GameObject, TerrainGapFill, Material) Build()
    {
        var block = new GameObject();
        var material = block.AddComponent<MeshRenderer>().material;
        material.color = new(0.2f, 0.6f, 0.4f, 1f);
        return (block, block.AddComponent<TerrainGapFill>(), material);
    }

    public static void Main()
    {
        var (block, gapFill, material) = Build();
        gapFill.Deploy(false);
        for (int frame = 1; frame <= 30; frame++)
        {
            if (frame == 15)
            {
                gapFill.Blink();
            }
            if (frame == 25)
            {
                block.SetActive(false);
            }
            // Runs after that frame's Blink or SetActive call, so the coroutines advance with that
            // change already made.
            Time.Step(0.1f);
            Console.WriteLine($"{frame}: {material.color.a:0.00}");
        }
    }
}
