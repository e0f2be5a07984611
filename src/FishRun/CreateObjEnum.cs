/*
 * Byte-backed kinds of object to create, valued 0 to 3.
 */
namespace FishRun {
	public enum CreateObjEnum : byte {
		LittlePlayer = 0,
		LargerPlayer = 1,
		Star = 2,
		Item = 3,
	}
}
