// Example that does the engine's part: builds one scene from the real scripts and runs it.
using System;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// BuildScene sets these and replaces them on each call; Main and the tests reach the scene
    /// only through them.
    /// </summary>
    public static GameObject Background, Looper, PipePair;

    /// <summary>
    /// Returns the new component, so callers take .gameObject for the object; a null parent leaves
    /// it at the root.
    /// </summary>
    static T Add<T>(string name, string tag = "Untagged", GameObject parent = null) where T : Component, new()
    {
        var obj = new GameObject(name) { tag = tag };
        obj.transform.parent = parent?.transform;
        return obj.AddComponent<T>();
    }

    public static void BuildScene()
    {
        Add<Rigidbody2D>("Player", "Player").velocity.x = 5;
        Background = Add<BGMover>("Background").gameObject;
        Background.AddComponent<BoxCollider2D>().size.x = 4;
        Looper = Add<BGLooperScript>("Looper").gameObject;
        var pipes = Add<ChangePipesScript>("PipePair");
        // The template pipe gets no parent, so the pair's children are Scorer at index 0, the
        // bottom pipe at 1 and the top pipe at 2, the indexes Main and the tests use.
        pipes.Pipes = new[] { Add<Animator>("Pipe", "Pipe").gameObject };
        PipePair = pipes.gameObject;
        Add<BoxCollider2D>("Scorer", parent: PipePair).enabled = false;
        foreach (var side in new[] { 1, -1 }) // the bottom pipe, then the flipped top one
        {
            var pipe = Add<Animator>("Pipe", "Pipe", PipePair).transform;
            // Side 1 puts the pipe 4 below the pair with scale y 1; side -1 puts it 4 above with
            // scale y -1.
            pipe.localPosition = new Vector3(0, -4 * side);
            pipe.localScale = new Vector3(1, side);
        }
        // The stub runs no lifecycle, so Start is sent by hand once the whole scene exists.
        foreach (var obj in new[] { Background, PipePair, Add<AdControllerScript>("Ads").gameObject })
            obj.SendMessage("Start");
    }

    public static void Main()
    {
        BuildScene();
        // Fifty steps at the stub's fixed deltaTime of 0.02 make one simulated second.
        for (int frame = 0; frame < 50; frame++)
            Background.SendMessage("FixedUpdate");
        Looper.SendMessage("OnTriggerEnter2D", Background.transform.collider2D);
        Console.WriteLine("Background x: " + Background.transform.position.x);

        var pair = PipePair.transform;
        string Trigger(int child) => pair.GetChild(child).gameObject.GetComponent<Animator>().trigger;
        for (int round = 1; round <= 3; round++)
        {
            PipePair.SendMessage("OnTriggerEnter2D");
            Console.WriteLine($"Pipes at y {pair.position.y}: {Trigger(1)}, {Trigger(2)}, Scorer on: {pair.FindChild("Scorer").collider2D.enabled}");
            AdControllerScript.StartInterstitialAd();
        }
    }
}
