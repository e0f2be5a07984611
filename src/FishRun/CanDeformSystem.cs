/*
 * Shows or hides the outline of each deform area when the CanDeform flag is added to or removed
 * from an entity. Every shapechanger with a deform area gets the LineRenderer on its area
 * GameObject toggled. The outline points come from the entity's box collider and are computed only
 * while the renderer has no points, then kept for later toggles.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace FishRun
{
    /// <summary>
    /// 可变系统
    /// </summary>
    public class CanDeformSystem : ReactiveSystem<GameEntity>
    {
        private readonly Contexts _contexts;
        private readonly Services _services;
        /// <summary>
        /// Entities having both Shapechanger and DeformArea; Execute walks this group rather than
        /// the collected entities.
        /// </summary>
        private readonly IGroup<GameEntity> deformGroup;
        public CanDeformSystem(Contexts context) : base(context.game)
        {
            _contexts = context;
            deformGroup = _contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Shapechanger, GameMatcher.DeformArea));
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Filter passes every collected entity, but only the first one's CanDeform flag
            // decides whether all areas are shown or hidden.
            bool canDeform = entities[0].isCanDeform;
            HashSet<GameEntity>.Enumerator enter = deformGroup.GetEnumerator();
            if (canDeform)
            {
                while (enter.MoveNext())
                {
                    LineRenderer lineRenderer = enter.Current.deformArea.value.GetComponent<LineRenderer>();
                    lineRenderer.enabled = true;
                    // A renderer that already holds points was outlined on an earlier show, so it
                    // is only re-enabled.
                    if (lineRenderer.positionCount > 0)
                    {
                        continue;
                    }
                    Vector3[] vectors = GetVectors(enter.Current.position.value,enter.Current.collider.value.Collider);
                    lineRenderer.positionCount = vectors.Length;
                    lineRenderer.SetPositions(vectors);
                    lineRenderer.startColor = Color.green;
                    lineRenderer.startWidth = 0.1f;
                }
            }
            else
            {
                while (enter.MoveNext())
                {
                    LineRenderer lineRenderer = enter.Current.deformArea.value.GetComponent<LineRenderer>();
                    lineRenderer.enabled = false;
                }
            }
        }

        private Vector3[] GetVectors(Vector3 vectorPos,Collider collider)
        {
            // Five points close the rectangle, the last repeating the first; for a non-box
            // collider all five stay at the zero vector.
            Vector3[] vectors = new Vector3[5];
            if (collider is BoxCollider)
            {
                BoxCollider boxCollider = collider as BoxCollider;
                vectorPos += boxCollider.center;
                // Corners sit half the box size around position plus center, keeping that z:
                // position (10,5,0), zero center and size (2,1,z) give (9,5.5), (11,5.5),
                // (11,4.5), (9,4.5), then (9,5.5) again.
                vectors[0] = vectorPos + new Vector3(-boxCollider.size.x, boxCollider.size.y, 0) * 0.5f;
                vectors[1] = vectorPos + new Vector3(boxCollider.size.x, boxCollider.size.y, 0) * 0.5f;
                vectors[2] = vectorPos + new Vector3(boxCollider.size.x, -boxCollider.size.y, 0) * 0.5f;
                vectors[3] = vectorPos + new Vector3(-boxCollider.size.x, -boxCollider.size.y, 0) * 0.5f;
                vectors[4] = vectorPos + new Vector3(-boxCollider.size.x, boxCollider.size.y, 0) * 0.5f;
            }
            return vectors;
        }

        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CanDeform.AddedOrRemoved());
        }
    }
}
