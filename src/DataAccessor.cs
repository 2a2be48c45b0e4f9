/*
 * Reads open a separate context with tracking off and dispose of it once results are materialized,
 * while updates and deletes attach entities to one shared context. Changes build up there until a
 * call passes submitChanges as true, which submits them all and swaps in a new context.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;

namespace CalleZa.Linq.LinqSample
{
    public class DataAccessor<TEntity, TContext>
        where TEntity : class
        where TContext : DataContext, new()
    {
        private TContext context = new TContext();

        public IList<TEntity> Where(Expression<Func<TEntity, bool>> predicate)
        {
            using (TContext db = new TContext())
            {
                // Tracking is off because the entities outlive this context; ToList runs the query
                // before disposal.
                db.ObjectTrackingEnabled = false;
                return db.GetTable<TEntity>().Where(predicate).ToList();
            }
        }

        public void Update(TEntity entity, bool asModified, bool submitChanges)
        {
            context.GetTable<TEntity>().Attach(entity, asModified);
            Submit(submitChanges);
        }

        public void Update(TEntity entity, Action<TEntity> update, bool submitChanges)
        {
            context.GetTable<TEntity>().Attach(entity);
            // Edits made after Attach are what change tracking records as the update.
            update(entity);
            Submit(submitChanges);
        }

        public void Delete(IList<TEntity> entities, bool submitChanges)
        {
            Table<TEntity> table = context.GetTable<TEntity>();
            table.AttachAll(entities);
            table.DeleteAllOnSubmit(entities);
            Submit(submitChanges);
        }

        private void Submit(bool submitChanges)
        {
            if (submitChanges)
            {
                context.SubmitChanges();
                context = new TContext();
            }
        }
    }
}
