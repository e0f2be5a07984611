/*
 * Checks FrameManager's in-order frame delivery and LockStepManager.Clear. The first test builds a
 * player entity that controls a fish in the shared contexts, queues frame 1 before frame 0, and
 * checks that frames become runnable only in index order and that a move command sets the fish's
 * direction. The second clears a running local battle mid-turn.
 */
using System.Collections.Generic;
using AutoGen;
using Communication;
using LockStep;
using UnityEngine;
using Xunit;

namespace FishRun.Tests
{
    [Collection("Engine")]
    public class LockStepTests
    {
        [Fact]
        public void FrameIsHeldUntilItsIndexIsNextThenMovesThePlayersFish()
        {
            var contexts = Contexts.sharedInstance;
            try
            {
                FrameManager.Initialize();
                var fish = contexts.game.CreateEntity();
                fish.AddMoveDir(Vector3.zero);
                var player = contexts.game.CreateEntity();
                player.AddPlayerId(1);
                player.AddControlledCharacter(fish);
                var move = new FrameCommand { OperateId = 1, Type = 2, Dir = new Vector3(1, 0, 0).ToThrift() };

                // Frame 1 arrives before frame 0, so it is held and nothing can advance.
                FrameManager.AddFrame(1, new FrameData { FrameIndex = 1, CommandList = new List<byte[]> { ThriftSerialize.Serialize(move) } });
                Assert.False(FrameManager.CanAdvanceFrame);
                FrameManager.AddFrame(0, new FrameData { FrameIndex = 0 });
                Assert.True(FrameManager.CanAdvanceFrame);
                // The empty frame 0 leaves the direction at zero and makes the held frame 1
                // runnable.
                FrameManager.Simulate(0);
                Assert.Equal(Vector3.zero, fish.moveDir.value);
                Assert.True(FrameManager.CanAdvanceFrame);
                // Frame 1's decoded move command reaches player 1's fish. No frame 2 is queued, so
                // nothing can advance afterwards.
                FrameManager.Simulate(1);

                Assert.Equal(1f, fish.moveDir.value.x, 3);
                Assert.False(FrameManager.CanAdvanceFrame);
            }
            finally
            {
                FrameManager.Initialize();
                contexts.Reset();
                Contexts.sharedInstance = null;
            }
        }

        [Fact]
        public void ClearedMidTurnTheClientWaitsForTheNextServerFrame()
        {
            BattleRuleTests.Battle(1);
            try
            {
                var lockStep = LockStepManager.Instance;
                // Steps frames until FrameCount is not a multiple of 4, so Clear happens in the
                // middle of a turn.
                while (lockStep.FrameCount % 4 == 0)
                    StandInPlayer.Frame();
                lockStep.Clear();
                StandInPlayer.Wait(0.2f);
                // After 0.2 seconds, FrameCount is still 0: the client has not run frames of its
                // own since Clear.
                Assert.Equal(0, lockStep.FrameCount);
            }
            finally
            {
                BattleRuleTests.Quit();
            }
        }
    }
}
