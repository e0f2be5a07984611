/*
 * At start-up, sizes the background and draws the world border from the world config, which must
 * already be set. The border is a four-point line drawn one unit outside the clamp bounds used by
 * LimitPosInWorld.
 */
using Entitas;
using UnityEngine;

public class WorldScaleSystem : IInitializeSystem
{
    private readonly GameContext _game;

    private GameObject _bg;
    private LineRenderer _confine;

    public WorldScaleSystem (Contexts contexts)
	{
		_game = contexts.game;
	}

	public void Initialize ()
	{
	    _bg = GameObject.Find("BG");
	    _confine = GameObject.Find("Confine").GetComponent<LineRenderer>();
	    SetBGScale();
	}

    void SetBGScale()
    {
        var worldConfig = _game.worldConfig.value;
        // Width and height are total world spans divided by fixed constants. For example,
        // worldLeft 38 and worldRight 38 give an x scale of 76 / 76 = 1.
        var bgScale = new Vector3((worldConfig.worldLeft + worldConfig.worldRight) / 76f, (worldConfig.worldDown + worldConfig.worldUp) / 48f, 1);
        if (_bg)
        {
            _bg.transform.localScale = bgScale;
        }
        if (_confine)
        {
            _confine.positionCount = 4;
            _confine.startWidth = 0.1f;
            _confine.endWidth = 0.1f;
            // The corners run from bottom-left to top-left, top-right and bottom-right, each
            // pushed out by 1, at z = 2.
            _confine.SetPosition(0, new Vector3(worldConfig.worldLeft * -1 - 1, worldConfig.worldDown * -1 - 1, 2));
            _confine.SetPosition(1, new Vector3(worldConfig.worldLeft * -1 - 1, worldConfig.worldUp + 1, 2));
            _confine.SetPosition(2, new Vector3(worldConfig.worldRight + 1, worldConfig.worldUp + 1, 2));
            _confine.SetPosition(3, new Vector3(worldConfig.worldRight + 1, worldConfig.worldDown * -1 - 1, 2));
        }

    }
}
