/*
 * Synchronous counterpart of the async context: a protected SQLiteConnection is opened in the
 * constructor from the subclass's connection string, and each method forwards to a table query or
 * a per-object call on it. Unlike the async version, a failing filtered query throws instead of
 * returning an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using SelreLix.Core.Events;
using SQLite;

namespace SolsaTor.Core.DAL
{
    public abstract class SQLiteDbContext : IDbContext
    {
        protected SQLiteConnection _db;


        public abstract string ConnectionString { get; }

        public abstract bool Init();


        /// <summary>
        /// Runs before the derived constructor body, so ConnectionString must already be available
        /// then; DateTime columns are stored as ticks.
        /// </summary>
        public SQLiteDbContext()
        {
            _db = new SQLiteConnection(ConnectionString, storeDateTimeAsTicks: true);
        }


        public T GetEntity<T>(Expression<Func<T, bool>> predExpr)
            where T : new()
        {
            return _db.Table<T>()
                      .FirstOrDefault(predExpr);
        }

        /// <summary>
        /// Orders matches by the key descending and takes the first, which is the row with the
        /// largest key; default when nothing matches.
        /// </summary>
        public T GetLastEntity<T, U>(Expression<Func<T, bool>> predExpr, Expression<Func<T, U>> descendingExpr)
            where T : new()
        {
            return _db.Table<T>()
                      .Where(predExpr)
                      .OrderByDescending(descendingExpr)
                      .FirstOrDefault();
        }

        public List<T> GetEntities<T>(Expression<Func<T, bool>> predExpr)
            where T : new()
        {
            return _db.Table<T>()
                      .Where(predExpr)
                      .ToList();
        }

        public List<T> GetAllEntities<T>()
            where T : new()
        {
            return _db.Table<T>()
                      .ToList();
        }


        public int InsertEntity(object entity)
        {
            return _db.Insert(entity);
        }

        public int UpdateEntity(object entity)
        {
            return _db.Update(entity);
        }

        public int UpdateAllEntities(IEnumerable<object> entities)
        {
            return _db.UpdateAll(entities);
        }

        public int InsertOrReplaceEntity(object entity)
        {
            return _db.InsertOrReplace(entity);
        }


        /// <summary>
        /// Deletes matching rows through the table query in one call, unlike the method below,
        /// which loads them first.
        /// </summary>
        public int DeleteEntity<T>(Expression<Func<T, bool>> predExpr)
            where T : new()
        {
            return _db.Table<T>()
                .Delete(predExpr);
        }

        public int DeleteEntity(object entity)
        {
            return _db.Delete(entity);
        }

        public int DeleteAllEntities<T>()
        {
            return _db.DeleteAll<T>();
        }

        /// <summary>
        /// Loads matches, then deletes each one separately without a transaction and returns the
        /// loaded count; any exception from the query or from a delete propagates.
        /// </summary>
        public int DeleteEntitiesAsync<T>(Expression<Func<T, bool>> predExpr)
           where T : new()
        {
            List<T> entities = GetEntities(predExpr);

            foreach (var entity in entities)
                _db.Delete(entity);

            return entities.Count;
        }
    }
}
