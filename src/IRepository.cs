/*
 * Declares generic data access for one entity type: lookup by string id, and predicate queries
 * returned either as composable IQueryable or as plain sequences. It also covers raw interpolated
 * SQL and single or batch add and update. No delete or save members are declared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Database.Data
{
    public interface IRepository<TEntity> where TEntity : class
    {
        TEntity Get(string id);
        IEnumerable<TEntity> GetAll();

        IQueryable<TEntity> GetAsQuery(Expression<Func<TEntity, bool>> predicate);
        IQueryable<TEntity> AsNoTracking();
        IEnumerable<TEntity> Find(Expression<Func<TEntity, bool>> predicate);
        TEntity SingleOrDefault(Expression<Func<TEntity, bool>> predicate);
        TEntity FirstOrDefault(Expression<Func<TEntity, bool>> predicate);

		IEnumerable<TEntity> FromSqlInterpolated(FormattableString sql);

		void Add(TEntity entity);
        void AddRange(IEnumerable<TEntity> entities);

        void Update(TEntity entity);
        void UpdateRange(IEnumerable<TEntity> entities);

    }
}
