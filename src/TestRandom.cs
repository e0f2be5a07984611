/*
 * Wraps one shared, seedable GameRandom behind static range helpers, so a given seed replays the
 * same sequence. Every helper seeds with 1 on first use if InitSeed was not called. TestRandom
 * seeds with 10 and logs 100 floats between 1 and 3.
 */
using UnityEngine;
using Framework.Utils;

public static class RandomHelper
{
    private static GameRandom _random;

    /// <summary>
    /// Replaces the generator, which restarts the sequence for this seed.
    /// </summary>
    public static void InitSeed(int seed)
    {
        _random = new GameRandom(seed);
    }

    public static int Range()
    {
        if(_random == null)
        {
            InitSeed(1);
        }
        return _random.Next(0,100000);
    }

    public static int Range(int min, int max)
    {
        if(_random == null)
        {
            InitSeed(1);
        }

        // An empty or reversed range returns min without drawing a number, so the sequence does
        // not advance.
        if(min >= max)
            return min;
        return _random.Next(min, max);
    }

    public static float Range(float min, float max)
    {
        if(_random == null)
        {
            InitSeed(1);
        }
        if(min >= max)
            return min;
        // Scales the draw into the range. For min 1 and max 3, a draw of 0.25 gives 0.25 × 2 + 1 =
        // 1.5.
        double temp = _random.NextDouble();
        float delta = max - min;
        temp *= delta;
        temp += min;
        return (float)temp;
    }

}


public class TestRandom : MonoBehaviour
{
    void Start()
    {
        RandomHelper.InitSeed(10);
        for (int i = 0; i < 100; i++)
        {
            float result = RandomHelper.Range(1.0f, 3.0f);
            Debug.Log(result);
        }

    }
    void Update()
    {

    }
}
