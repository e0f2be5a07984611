/*
 * Entity contract for adding, replacing, removing and checking an integer player id.
 */
using FishRun;

public interface IPlayerIdEntity
{
    PlayerIdComponent playerId { get; }  
	bool hasPlayerId { get; }
	void AddPlayerId(int newValue);
	void ReplacePlayerId(int newValue);
	void RemovePlayerId();
}
