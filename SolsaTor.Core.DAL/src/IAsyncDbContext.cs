using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SQLite;

namespace SolsaTor.Core.DAL
{
    /// <summary>
    /// Asynchronous counterpart of IDbContext; every member returns a task to be awaited.
    /// </summary>
    public interface IAsyncDbContext
    {
        /// <summary>
        /// Gets the database connection string.
        /// </summary>
        string ConnectionString { get; }


        /// <summary>
        /// Prepares the database; implementations return true on success and false otherwise.
        /// </summary>
        Task<bool> InitializeAsync();


        /// <summary>
        /// Gets the first entity in the database that matches the predicate.
        /// </summary>
        /// <typeparam name="T">Entity type eg. <code>GetFirstElement<PostalCode></code>.</typeparam>
        /// <param name="predExpr">Predicate expression.</param>
        /// <returns>First entity that matches the predicate.</returns>
        Task<T> GetEntityAsync<T>(Expression<Func<T, bool>> predExpr)
            where T : new();

        /// <summary>
        /// Gets the last enitiy in the database that matches the predicate expression.
        /// </summary>
        /// <typeparam name="T">Entity type eg. <code>GetFirstElement<PostalCode></code>.</typeparam>
        /// <typeparam name="U">Key type in which the descending</typeparam>
        /// <param name="predExpr">Predicate expression.</param>
        /// <param name="descendingExpr">Descending expression.</param>
        Task<T> GetLastEntityAsync<T, U>(Expression<Func<T, bool>> predExpr, Expression<Func<T, U>> descendingExpr)
            where T : new();

        /// <summary>
        /// Gets all enities that match the predict expression.
        /// </summary>
        /// <typeparam name="T">Entity type eg. <code>GetFirstElement<PostalCode></code>.</typeparam>
        /// <param name="predExpr">Predicate expression.</param>
        /// <returns>List of all entities that match the predict expr.</returns>
        Task<List<T>> GetEntitiesAsync<T>(Expression<Func<T, bool>> predExpr)
            where T : new();

        /// <summary>
        /// Gets all entities in the database of type T.
        /// </summary>
        /// <typeparam name="T">Entity type eg. <code>GetFirstElement<PostalCode></code>.</typeparam>
        /// <returns>All entities of type T in the database.</returns>
        Task<List<T>> GetAllEntitiesAsync<T>()
            where T : new();

        /// <summary>
        /// Inserts a new entity into the database.
        /// </summary>
        /// <param name="entity">Entity to insert.</param>
        /// <returns>Number of sucesfully added objects.</returns>
        Task<int> InsertEntityAsync(object entity);

        /// <summary>
        /// Updates the values of the supplied value in the database.
        /// </summary>
        /// <param name="entity">Entity to find and update.</param>
        /// <returns>Number of succesfully changed objects.</returns>
        Task<int> UpdateEntityAsync(object entity);

        /// <summary>
        /// Updates the values of the supplied value in the database.
        /// </summary>
        /// <param name="entities">Enitities to find and update.</param>
        /// <returns>Number of succesfully changed objects.</returns>
        Task<int> UpdateAllEntitiesAsync(IEnumerable<object> entities);

        /// <summary>
        /// Inserts or replaces an existing entity in the database.
        /// </summary>
        /// <param name="entity">Entity to insert or replace.</param>
        /// <returns>Number of succesfully changed objects.</returns>
        Task<int> InsertOrReplaceEntityAsync(object entity);

        /// <summary>
        /// Deletes a given entity from the database.
        /// </summary>
        /// <param name="entity">Entity to delete.</param>
        /// <returns>Number of succesfully deleted entities.</returns>
        Task<int> DeleteEntityAsync(object entity);

        /// <summary>
        /// Removes all entities of the given type from the database.
        /// </summary>
        /// <typeparam name="T">Entity type.</typeparam>
        /// <returns>Number of deleted entities.</returns>
        Task<int> DeleteAllEntitiesAsync<T>();

        /// <summary>
        /// Deletes every entity matching the predicate and returns the number of matches found.
        /// </summary>
        Task<int> DeleteEntitiesAsync<T>(Expression<Func<T, bool>> predExpr)
            where T : new();
    }
}
