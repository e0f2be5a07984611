/*
 * Acts as a pickup: Create spawns a prefab from Resources at a 2D position. Each Update checks
 * whether the player is within 1.5 units; if so, it gives the player a timed super buff and clears
 * all items through GameManager. Release destroys the spawned object.
 */
using SGF;
using SGF.Entity.Factory;
using UnityEngine;

namespace Obsolete
{
    public class ItemEntity : SGF.Entity.Factory.EntityObject
    {
        private Transform view;
        private Vector2 m_position;

        public ItemEntity()
        {
        }

        public void Create(Vector2 pos)
        {
            GameObject go = GameObject.Instantiate(Resources.Load("Star_Po_Item")) as GameObject;
            this.view = go.transform;
            this.view.position = pos;
            m_position = pos;
        }

        public void Update(float deltaTime)
        {
            // The item's position is fixed at creation, so only the player's movement can trigger
            // the pickup.
            if (Vector2.Distance(m_position, GameManager.Instance.player.position) < 1.5f)
            {
                AddBuff();
                GameManager.Instance.DestroyItem();
            }
        }

        protected override void Release()
        {
            GameObject.Destroy(view.gameObject);
        }

        public void AddBuff()
        {
            // The buff starts at 0 and lasts itemDuration: attaching switches the player to its
            // super data, and detaching switches it back.
            GameManager.Instance.player.AddBuff(0f, ConfigManager.Instance.itemDuration, () =>
            {
                GameManager.Instance.player.ChangeToSuper();
            }, () =>
            {
                GameManager.Instance.player.ChangeToNormal();
            });
        }
    }
}
