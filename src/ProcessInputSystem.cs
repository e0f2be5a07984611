/*
 * Reactive system over the input context. It collects entities whenever the Input flag component
 * is added, lets every one through its filter, and only writes a log line when it executes.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;


public class ProcessInputSystem : ReactiveSystem<InputEntity>
{
    private readonly InputContext _inputContext;

    public ProcessInputSystem(Contexts contexts):base(contexts.input)
    {
        _inputContext = contexts.input;
    }

    protected override ICollector<InputEntity> GetTrigger(
        IContext<InputEntity> context)
    {
        return context.CreateCollector(InputMatcher.Input);
    }

    protected override bool Filter(InputEntity entity)
    {
        // Every collected entity passes.
        return true;
    }

    protected override void Execute(List<InputEntity> entities)
    {
        Debug.Log("fffffffff");
    }
}
