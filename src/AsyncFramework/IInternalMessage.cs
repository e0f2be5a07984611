/*
 * Declares a message contract that exposes only an integer identifier.
 */
namespace AsyncFramework {
	public interface IInternalMessage {
		int GetMessageId();
	}
}
