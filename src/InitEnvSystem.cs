/*
 * Builds the environment once at initialization, asking the creator service to create rocks first
 * and then grass.
 */
using Entitas;
using UnityEngine;

public class InitEnvSystem : IInitializeSystem
{
    private readonly Contexts _contexts;
    private readonly Services _services;
    public InitEnvSystem(Contexts contexts, Services services)
    {
        _contexts = contexts;
        _services = services;
    }
    public void Initialize()
    {
        _services.CreatorService.InitRock();
        _services.CreatorService.InitGrass();
    }
}
