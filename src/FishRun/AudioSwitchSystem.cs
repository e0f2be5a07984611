/*
 * Switches background music whenever the context-wide DayStatus is set. Morning and noon play the
 * day track, and any other status plays the night track.
 */
using Entitas;

namespace FishRun
{
    public class AudioSwitchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _game;
        public AudioSwitchSystem(Contexts contexts, Services services)
            : base(contexts.game)
        {
            _game = contexts.game;
        }

        protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
        {
            // The status is read from the unique context component, not from the collected
            // entities, so a batch of any size plays the track once.
            var value = _game.dayStatus.value;
            if (value == DayStatus.Morning || value == DayStatus.Noon)
            {
                MonoSingleton<AudioManager>.instance.PlayBg(AudioEnum.BGM_DayBGM, false);
            }
            else
            {
                MonoSingleton<AudioManager>.instance.PlayBg(AudioEnum.BGM_NightBGM, false);
            }
        }

        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.DayStatus);
        }
    }
}
