/// <summary>
/// Base for services; holds the Contexts passed in at construction.
/// </summary>
public abstract class Service
{
    protected readonly Contexts _contexts;

    public Service(Contexts contexts)
    {
        _contexts = contexts;
    }
}
