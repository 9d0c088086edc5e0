// The start: plays Unity's part for one scene of the game, the racing. It builds the objects the scene
// holds, holds W and then W and A through the Input stand-in, and prints every simulated second.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
    static void Main()
    {
        // Invariant culture on this thread and on new ones makes the F1 values print with a dot as
        // the decimal separator, whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

        var racer = new GameObject("Racer").AddComponent<RacerController>();
        racer.audioSource = racer.gameObject.AddComponent<AudioSource>();

        // In Unity, Camera.main returns a camera on an object tagged MainCamera, so this tag is
        // what lets it find this camera.
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<FollowRacer>();
        camera.transform.position = new Vector3(0f, 0f, -10f);

        // Three road pieces stacked upward at y = 0, 64 and 128.
        for (int i = 0; i < 3; i++)
        {
            new GameObject("Road " + i).AddComponent<RacerRoad>().transform.position = new Vector3(0f, i * 64f, 0f);
        }

        // One car each way: the forward one at x = 8 and the backward one at x = -8, both at y =
        // 40.
        foreach (var (name, x, type) in new[] { ("Car Forward", 8f, RacerOtherController.Type.Forward), ("Car Backward", -8f, RacerOtherController.Type.Backward) })
        {
            var car = new GameObject(name).AddComponent<RacerOtherController>();
            car.audioSource = car.gameObject.AddComponent<AudioSource>();
            car.type = type;
            car.transform.position = new Vector3(x, 40f, 0f);
        }

        Input.SetKey(KeyCode.W, true);
        // Eight one-second steps. W alone is held for t = 1 to 4; A is added before the fifth
        // step, so t = 5 to 8 run with both held.
        for (int second = 1; second <= 8; second++)
        {
            if (second == 5)
            {
                Console.WriteLine("-- holding W and A");
                Input.SetKey(KeyCode.A, true);
            }
            Host.Run(1f);
            Vector3 r = racer.transform.position;
            Vector3 c = camera.transform.position;
            Console.WriteLine($"t={second}s speed={racer.speed:F1} racer=({r.x:F1}, {r.y:F1}) camera=({c.x:F1}, {c.y:F1}) size={camera.GetComponent<Camera>().orthographicSize:F1}");
        }
    }
}
