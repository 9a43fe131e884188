/*
 * Implements the async data-access contract over one SQLiteAsyncConnection kept in a protected
 * field, so subclasses supply only the connection string and their own initialization. Each query
 * builds a table query for the entity type and passes the predicate expression to the library,
 * which turns it into SQL. Single-entity writes hand the object straight to the connection.
 * Predicate deletion reuses the filtered query, then deletes the matches one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SelreLix.Core.Events;
using SQLite;

namespace SolsaTor.Core.DAL
{
    public abstract class SQLiteAsyncDbContext : IAsyncDbContext
    {
        protected SQLiteAsyncConnection _db;


        public abstract string ConnectionString { get; }

        public abstract Task<bool> InitializeAsync();


        /// <summary>
        /// Runs before any derived constructor body, so the ConnectionString override must not
        /// depend on state that body sets; DateTime values are stored as ticks.
        /// </summary>
        public SQLiteAsyncDbContext()
        {
            _db = new SQLiteAsyncConnection(ConnectionString, storeDateTimeAsTicks: true);
        }


        public Task<T> GetEntityAsync<T>(Expression<Func<T, bool>> predExpr)
            where T : new()
        {
            return _db.Table<T>()
                      .FirstOrDefaultAsync(predExpr);
        }

        /// <summary>
        /// Filters, sorts descending by the key and takes the first row: for matching Ids 3, 7 and
        /// 5 sorted by Id it returns 7, or default when none match.
        /// </summary>
        public Task<T> GetLastEntityAsync<T, U>(Expression<Func<T, bool>> predExpr, Expression<Func<T, U>> descendingExpr)
            where T : new()
        {
            return _db.Table<T>()
                      .Where(predExpr)
                      .OrderByDescending(descendingExpr)
                      .FirstOrDefaultAsync();
        }

        public async Task<List<T>> GetEntitiesAsync<T>(Expression<Func<T, bool>> predExpr)
            where T : new()
        {
            try
            {
                return await _db.Table<T>()
                                .Where(predExpr)
                                .ToListAsync();
            }
            catch
            {
                // Any query failure yields an empty list instead of an exception, so callers
                // cannot tell an error from no matches.
                return new List<T>();
            }
        }

        public Task<List<T>> GetAllEntitiesAsync<T>()
            where T : new()
        {
            return _db.Table<T>()
                      .ToListAsync();
        }


        public Task<int> InsertEntityAsync(object entity)
        {
            return _db.InsertAsync(entity);
        }

        public Task<int> UpdateEntityAsync(object entity)
        {
            return _db.UpdateAsync(entity);
        }

        public Task<int> UpdateAllEntitiesAsync(IEnumerable<object> entities)
        {
            return _db.UpdateAllAsync(entities);
        }

        public async Task<int> InsertOrReplaceEntityAsync(object entity)
        {
            return await _db.InsertOrReplaceAsync(entity);
        }


        public Task<int> DeleteEntityAsync<T>(Expression<Func<T, bool>> predExpr)
            where T : new()
        {
            return _db.Table<T>()
                      .DeleteAsync(predExpr);
        }

        public Task<int> DeleteEntityAsync(object entity)
        {
            return _db.DeleteAsync(entity);
        }

        public Task<int> DeleteAllEntitiesAsync<T>()
        {
            return _db.DeleteAllAsync<T>();
        }

        /// <summary>
        /// Returns the number of rows loaded, not the summed DeleteAsync results, and a failed
        /// query gives 0. Deletes run one by one outside a transaction, so an exception midway
        /// leaves earlier rows removed.
        /// </summary>
        public async Task<int> DeleteEntitiesAsync<T>(Expression<Func<T, bool>> predExpr)
           where T : new()
        {
            List<T> entities = await GetEntitiesAsync(predExpr);

            foreach (var entity in entities)
                await _db.DeleteAsync(entity);

            return entities.Count;
        }
    }
}
