/*
 * Components that hold per-entity lists of listener objects. The animation list is what
 * AnimationEventSystem copies and notifies.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

/// <summary>
/// 动画监听组件
/// </summary>
[DontGenerate(false)]
public sealed class AnimationListenerComponent : IComponent {
    public List<IAnimationListener> value;
}
/// <summary>
/// 层级监听组件
/// </summary>
[DontGenerate(false)]
public sealed class LayerListenerComponent : IComponent { 
    public List<ILayerListener> value;
}
