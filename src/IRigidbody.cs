/// <summary>
/// Marker for the rigid body of an entity's view; it has no members.
/// </summary>
public interface IRigidbody
{
}
