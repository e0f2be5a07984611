/*
 * An item view type whose constructor, Create and Release do nothing.
 */
using SGF;
using SGF.Entity.Factory;
using UnityEngine;

namespace  Obsolete
{
    public class ItemView : ViewObject
    {
        public ItemView()
        {

        }

        protected override void Create(EntityObject entity)
        {
        }

        protected override void Release()
        {
        }
    }
}
