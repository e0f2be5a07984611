/*
 * Forwards joystick moves to BattleInput when they differ from the stored previous value, and
 * sends MoveStop when the stick is released.
 */
using UnityEngine;

public class InputController : SingletonMono<InputController> {
    private Vector2 old;

    public void OnJoystickMove(Vector2 move) {
        if (old != move) {
            Singleton<BattleInput>.Instance.Move(move);
        }
    }

    public void OnJoystickMoveStart(Vector2 move) {
        old = Vector2.zero;

    }

    public void OnJoystickMoveEnd(Vector2 move) {
        old = Vector2.zero;
        Singleton<BattleInput>.Instance.MoveStop();
    }
}
