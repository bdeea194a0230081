// Stand-in for DbLinq's association holders EntitySet<T> and EntityRef<T>, with the members the entities use:
// a set calls the entity's attach / detach actions as items are added and removed; a reference holds one entity.
using System;
using System.Collections.ObjectModel;

namespace DbLinq.Data.Linq
{
    public sealed class EntitySet<TEntity> : Collection<TEntity> where TEntity : class
    {
        private readonly Action<TEntity> onAdd;
        private readonly Action<TEntity> onRemove;

        public EntitySet() { }

        public EntitySet(Action<TEntity> onAdd, Action<TEntity> onRemove)
        {
            this.onAdd = onAdd;
            this.onRemove = onRemove;
        }

        public void Assign(System.Collections.Generic.IEnumerable<TEntity> entitySource)
        {
            Clear();
            if (entitySource != null)
                foreach (TEntity e in entitySource) Add(e);
        }

        protected override void InsertItem(int index, TEntity item)
        {
            base.InsertItem(index, item);
            if (onAdd != null) onAdd(item);
        }

        protected override void RemoveItem(int index)
        {
            TEntity item = this[index];
            base.RemoveItem(index);
            if (onRemove != null) onRemove(item);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }

    public struct EntityRef<TEntity> where TEntity : class
    {
        private TEntity entity;

        public EntityRef(TEntity entity) { this.entity = entity; }

        public TEntity Entity
        {
            get { return entity; }
            set { entity = value; }
        }

        public bool HasLoadedOrAssignedValue { get { return entity != null; } }
    }
}
