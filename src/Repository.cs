/*
 * Wraps one entity type's set on a DbContext and exposes lookup, query and change-tracking calls.
 * None of the methods save, so changes reach the database only through the context's SaveChanges.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Database.Data
{
    /// <summary>
    /// Generic access over a single context. Both constructors set Context, which every method
    /// uses.
    /// </summary>
    public class Repository<TEntity> : IRepository<TEntity> where TEntity : class
    {
        protected readonly DbContext Context;
        /// <summary>
        /// Set only by the SelsatraTestDbContext constructor; it stays null when the repository is
        /// built from an AcsampleDbContext.
        /// </summary>
        protected readonly SelsatraTestDbContext selsatraContext;
        public Repository(AcsampleDbContext context)
        {
            Context = context;
        }
        public Repository(SelsatraTestDbContext context)
        {
            selsatraContext = context;
            Context = context;
        }
        public TEntity Get(string id)
        {
            // Find returns an already-tracked entity without querying and expects a single key of
            // type string.
            return Context.Set<TEntity>().Find(id);
        }
        public IQueryable<TEntity> GetAsQuery(Expression<Func<TEntity, bool>> predicate)
        {

            return Context.Set<TEntity>().Where(predicate);
        }
        public IEnumerable<TEntity> GetAll()
        {
            return Context.Set<TEntity>().ToList();
        }
        public IQueryable<TEntity> AsNoTracking()
        {
            return Context.Set<TEntity>().AsNoTracking();
        }
        /// <summary>
        /// Returns the deferred query typed as IEnumerable, so any further LINQ on the result runs
        /// in memory after the rows load, unlike GetAsQuery.
        /// </summary>
        public IEnumerable<TEntity> Find(Expression<Func<TEntity, bool>> predicate)
        {
            return Context.Set<TEntity>().Where(predicate);
        }

        public TEntity SingleOrDefault(Expression<Func<TEntity, bool>> predicate)
        {
            // Throws InvalidOperationException if more than one row matches.
            return Context.Set<TEntity>().SingleOrDefault(predicate);
        }

        public TEntity FirstOrDefault(Expression<Func<TEntity, bool>> predicate)
        {
            return Context.Set<TEntity>().FirstOrDefault(predicate);
        }

        public void Add(TEntity entity)
        {
            Context.Set<TEntity>().Add(entity);
        }

        public void AddRange(IEnumerable<TEntity> entities)
        {
            Context.Set<TEntity>().AddRange(entities);
        }

        public void Update(TEntity entity)
        {
            // Update marks the entity and the entities reachable from it as Modified, or as Added
            // where a generated key is unset.
            Context.Set<TEntity>().Update(entity);
        }

        public void UpdateRange(IEnumerable<TEntity> entities)
        {
            Context.Set<TEntity>().UpdateRange(entities);
        }
        public IEnumerable<TEntity> FromSqlInterpolated(FormattableString sql)
        {
            // Interpolated values are sent as parameters, not spliced into the SQL text.
            return Context.Set<TEntity>().FromSqlInterpolated(sql);
        }
    }
}
