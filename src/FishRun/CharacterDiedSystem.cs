/*
 * Declares the character marker and the components that link a character to its HUD, its eye ball
 * and its fish config. It also reacts when a character is marked Dead. If that character is owned
 * by the local player, every grass entity has its translucence turned off, so grass is opaque
 * again while the local player is dead.
 */
using Entitas;
using UnityEngine;

namespace FishRun {
  [Game]
  public class CharacterComponent: IComponent {
  }

  [Game]
  public class HeadSlotComponent: IComponent {
    /// <summary>
    /// The head slot entity; other systems read its PlayerHUD component to reach the HUD behaviour.
    /// </summary>
    public GameEntity value;
  }

  [Game]
  public class PlayerHUDComponent: IComponent {
    public PlayerHUD value;
  }

	[Game]
	public class EyeSlotComponent: IComponent {
		/// <summary>
		/// The eye slot entity, which carries the EyeBall component that is shown or hidden.
		/// </summary>
		public GameEntity value;
	}

	[Game]
	public class EyeBallComponent: IComponent {
		public EyeBall value;
	}

  [Game]
  public class CharacterConfigComponent: IComponent {
		public Config.FishConfig value;
  }

  public class CharacterDiedSystem: ReactiveSystem<GameEntity> {
    private readonly GameContext _game;
    private readonly Services _services;
    private readonly IGroup<GameEntity> _grasses;
    
    public CharacterDiedSystem(Contexts contexts, Services services) : base(
      contexts.game
    ) {
      _game = contexts.game;
      _services = services;
		  _grasses = _game.GetGroup(GameMatcher.Grass);
    }

    protected override void Execute(global::System.Collections.Generic.List<GameEntity> entities) {
      for (int i = 0; i < entities.Count; ++i) {
        var entity = entities[i];
        // The death of any other player's character leaves the grass as it is.
        if (entity.hasOwner && entity.owner.value.isLocal) {
				  // The group is live, so grass entities created after construction are cleared as
				  // well.
				  foreach (var grass in _grasses) {
            grass.isGrassTranslucence = false;
	        }
        }
		  }
	  }

    protected override bool Filter(GameEntity entity) {
      return entity.isCharacter;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
      // Only adding Dead triggers this, and removing it later does not.
      return context.CreateCollector(GameMatcher.Dead.Added());
    }
  }
}
