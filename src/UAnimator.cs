/*
 * Bridges entity animation events to a Unity Animator. Init registers this component as the
 * entity's animation listener. Bind must run after a model is attached, because it takes the
 * Animator from the model object; until then OnAnimation ignores every event. Event names map to
 * triggers, a bool, or a direct Play.
 */
using ECS;
using UnityEngine;
public class UAnimator :MonoBehaviour, IAnimator, IAnimationListener
{
    private Animator _animator;
    private GameEntity _entity;
    public void Init(Contexts contexts, GameEntity entity)
    {
        _entity = entity;
        _entity.AddAnimationListener(this);
    }

    public void Bind()
    {
        if (_entity == null || !_entity.hasModel)
        {
            return;
        }

        _animator = _entity.model.value.GetComponent<Animator>();
    }
    #region IAnimationListener implementation
  
    public void OnAnimation(GameEntity entity, string value)
    {
        if (_animator == null)
        {
            return;
        }

        if (value == "Bite")
        {
            // The bite level defaults to 1 when there is no caughter and is clamped to 1 through
            // 5. A caught level of 7 sets BiteStat to 5.
            int level = 1;
            if (entity.hasCaughter)
            {
                level = entity.caughter.value.level.value;
            }
            level = Mathf.Clamp(level, 1, 5);
            _animator.SetInteger("BiteStat", level);
            _animator.SetTrigger("Bite");
        }
        else if (value == "BiteDone")
        {
            _animator.SetTrigger("BiteDone");
        }
        else if (value == "Struggle")
        {
            _animator.SetTrigger("Struggle");
        }
        else if (value == "SpeedUp")
        {
            // SpeedUp and SpeedDown share one bool parameter rather than triggers, so the value
            // holds until the opposite event arrives.
            _animator.SetBool("SpeedUp", true);
        }
        else if (value == "SpeedDown")
        {
            _animator.SetBool("SpeedUp", false);
        }
        else if (value == "NPC_Attack")
        {
            _animator.Play(value);
        }
        else
        {
            // Any name not matched above is used directly as a trigger name.
            _animator.SetTrigger(value);
        }
    }
    #endregion
}
