/*
 * Turns local player actions into FrameCommand objects and queues them. On each collection it
 * sends the queue to the server as one CSFrame of serialized commands and then empties it. The
 * same Type codes drive the other direction: ExecuteFrame decodes a frame's byte arrays and
 * applies each command to the game entity of its OperateId. Commands are queued only while the
 * issuing player's entity has a controlled character that is not flagged isChangeSoul.
 */
using AutoGen;
using Communication;
using FishRun;
using Framework.Network;
using LockStep;
using UnityEngine;

/// <summary>
/// 战斗输入器
/// </summary>
public class BattleInput : Singleton<BattleInput>
{
    //输入列表
    private System.Collections.Generic.List<LockStep.ICommand> _commandList = new System.Collections.Generic.List<LockStep.ICommand>();

    /// <summary>
    /// Holds the last movement direction queued. Move compares against it so that holding the same
    /// direction does not queue a command on every call. It starts at zero.
    /// </summary>
    private Vector3 moveDir = Vector2.zero;

    public BattleInput()
    {
    }

    /// <summary>
    /// LockStepManager calls this once per FixedUpdate. Sending must happen before the reset, or
    /// the queued commands would be cleared unsent; an empty queue sends nothing.
    /// </summary>
    public void CollectionInput()
    {
        // 执行改变
        if (_commandList.Count > 0)
        {
            SendInputToServer();
            ResetInput();
        }
    }

    public void Move(Vector3 dir)
    {
        // Unity's Vector3 == tolerates tiny differences, so nearly equal directions count as
        // unchanged and queue nothing.
        if (dir == moveDir) {
            return;
        }
        moveDir = dir;

        FrameCommand frameCommand = new FrameCommand();
        BattleProxy btProxy = AppFacade.RetrieveProxy<BattleProxy>();
        BattlePlayer localPlayer = btProxy.GetLocalPlayer();

        frameCommand.OperateId = localPlayer.Id;
        // These Type codes are shared with ExecuteFrame's switch: 1 is cast spell, 2 move, 3 move
        // stop, 4 deform and 5 undo deform.
        frameCommand.Type = 2;
        frameCommand.Dir = VectorUtil.ToThrift(dir);

        AddInput(frameCommand);
    }

    public void MoveStop()
    {
        // Clearing the remembered direction lets the next Move in any direction, including the
        // previous one, queue again.
        moveDir = Vector2.zero;

        FrameCommand frameCommand = new FrameCommand();
        BattleProxy btProxy = AppFacade.RetrieveProxy<BattleProxy>();
        BattlePlayer localPlayer = btProxy.GetLocalPlayer();
        frameCommand.OperateId = localPlayer.Id;
        frameCommand.Type = 3;

        AddInput(frameCommand);
    }

    public void CastSpell(int spellId, Vector3 pos)
    {
        FrameCommand frameCommand = new FrameCommand();
        BattleProxy btProxy = AppFacade.RetrieveProxy<BattleProxy>();
        BattlePlayer player = btProxy.GetLocalPlayer();
        frameCommand.OperateId = player.Id;
        frameCommand.Type = 1;
        // For spells, Dir carries the target position rather than a direction, and Argv1 carries
        // the spell id. OnCastSpell passes on only OperateId and Argv1.
        frameCommand.Dir = VectorUtil.ToThrift(pos);
        frameCommand.Argv1 = spellId;
        AddInput(frameCommand);
    }

    public void DoDeform(int deformId)
    {
        FrameCommand frameCommand = new FrameCommand();
        BattleProxy btProxy = AppFacade.RetrieveProxy<BattleProxy>();
        BattlePlayer player = btProxy.GetLocalPlayer();
        frameCommand.OperateId = player.Id;
        frameCommand.Type = 4;
        frameCommand.Argv1 = deformId;
        AddInput(frameCommand);
    }

    public void UnDoDeform()
    {
        FrameCommand frameCommand = new FrameCommand();
        BattleProxy btProxy = AppFacade.RetrieveProxy<BattleProxy>();
        BattlePlayer player = btProxy.GetLocalPlayer();
        frameCommand.OperateId = player.Id;
        frameCommand.Type = 5;
        AddInput(frameCommand);
    }

    /// <summary>
    /// Returns true when input must be rejected: there is no entity for the player id, no
    /// controlled character, or the character has isChangeSoul set.
    /// </summary>
    private bool CheckInputCapabilityFailure(int operateId)
    {
        GameEntity e = Contexts.sharedInstance.game.GetEntityWithPlayerId(operateId);
        if (e != null && e.hasControlledCharacter)
        {
            return e.controlledCharacter.value.isChangeSoul;
        }
        else
        {
            return true;
        }
    }

    //添加输入
    protected void AddInput(LockStep.ICommand commandData)
    {
        //需要判断当前输入是否有效
        int operateId = (commandData as FrameCommand).OperateId;
        // Rejected commands are dropped silently, with nothing queued or reported.
        if (CheckInputCapabilityFailure(operateId) == false)
        {
            _commandList.Add(commandData);
        }
    }

    // 发送玩家输入
    private void SendInputToServer()
    {
        if (_commandList.Count > 0)
        {
            CSFrame csFrame = new CSFrame();
            csFrame.IntpuFrame = new FrameData();
            csFrame.IntpuFrame.CommandList = new System.Collections.Generic.List<byte[]>();
            foreach (var item in _commandList)
            {
                FrameCommand cmd = item as FrameCommand;
                // Each command is serialized on its own, so the server receives a list of
                // independent byte arrays that ExecuteFrame decodes one by one.
                csFrame.IntpuFrame.CommandList.Add(ThriftSerialize.Serialize(cmd));
            }
            NetworkManager.Instance.SendMsgToServer(csFrame);
        }
    }

    //重置输入列表
    protected void ResetInput()
    {
        _commandList.Clear();
    }

    /// <summary>
    /// Applies a received frame in list order. A null or empty frame does nothing, and any Type
    /// outside 1 to 5 is skipped.
    /// </summary>
    public void ExecuteFrame(FrameData frame)
    {
        if (frame == null || frame.CommandList == null || frame.CommandList.Count <= 0)
        {
            return;
        }
        foreach (byte[] cmd in frame.CommandList)
        {
            FrameCommand frameCmd = new FrameCommand();
            ThriftSerialize.DeSerialize(frameCmd, cmd);
            switch (frameCmd.Type)
            {
                case 1:
                    this.OnCastSpell(frameCmd);
                    break;
                case 2:
                    this.OnMove(frameCmd);
                    break;
                case 3:
                    this.OnMoveStop(frameCmd);
                    break;
                case 4:
                    this.OnDeform(frameCmd);
                    break;
                case 5:
                    this.OnUnDeform(frameCmd);
                    break;
            }
        }
    }

    private void OnCastSpell(FrameCommand cmd)
    {
        Services.Instance.SpellService.CastSpell(cmd.OperateId, cmd.Argv1);
    }

    private void OnMove(FrameCommand cmd)
    {
        GameEntity e = Contexts.sharedInstance.game.GetEntityWithPlayerId(cmd.OperateId);
        if (e != null && e.hasControlledCharacter)
        {
            // Dir is converted back from its Thrift form. Entities without a controlled character
            // ignore the command.
            e.controlledCharacter.value.ReplaceMoveDir(VectorUtil.ToVector3(cmd.Dir));
        }
    }

    private void OnMoveStop(FrameCommand cmd)
    {
        GameEntity e = Contexts.sharedInstance.game.GetEntityWithPlayerId(cmd.OperateId);
        if (e != null && e.hasControlledCharacter)
        {
            e.controlledCharacter.value.ReplaceMoveDir(Vector3.zero);
        }
    }

    private void OnDeform(FrameCommand cmd)
    {
        GameEntity e = Contexts.sharedInstance.game.GetEntityWithPlayerId(cmd.OperateId);
        if (e != null && e.hasControlledCharacter)
        {
            if (e.controlledCharacter.value.isCanDeform)
            {
                // Adds the buff whose id is Argv1, but only if the character currently reports
                // isCanDeform.
                Services.Instance.BuffService.AddBuff(e.controlledCharacter.value, cmd.Argv1, 6);
            }
        }
    }

    private void OnUnDeform(FrameCommand cmd)
    {
        GameEntity e = Contexts.sharedInstance.game.GetEntityWithPlayerId(cmd.OperateId);
        if (e != null && e.hasControlledCharacter)
        {
            // Undoing works by marking the Deforming and Deform buffs expired, whichever of them
            // are present, and only while the character reports isDeform.
            if (e.controlledCharacter.value.isDeform)
            {
                System.Collections.Generic.Dictionary<BuffType, GameEntity> buffContainer = e.controlledCharacter.value.buffContainer.value;
                if (buffContainer.ContainsKey(BuffType.Deforming))
                {
                    buffContainer[BuffType.Deforming].isExpired = true;
                }

                if (buffContainer.ContainsKey(BuffType.Deform))
                {
                    buffContainer[BuffType.Deform].isExpired = true;
                }
            }
        }
    }
}
