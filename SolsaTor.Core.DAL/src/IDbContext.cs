using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SolsaTor.Core.DAL
{
    /// <summary>
    /// Synchronous data access contract over stored entities of any type with a parameterless
    /// constructor.
    /// </summary>
    public interface IDbContext
    {
        /// <summary>
        /// Connection string used to open the database; implementations read it once when the
        /// context is constructed.
        /// </summary>
        string ConnectionString { get; }

        /// <summary>
        /// Initialize the database.
        /// </summary>
        /// <returns>True if initialization is succesfull, false if not.</returns>
        bool Init();

        /// <summary>
        /// Gets the first entity in the database that matches the predicate.
        /// </summary>
        /// <typeparam name="T">Entity type eg. <code>GetFirstElement<PostalCode></code>.</typeparam>
        /// <param name="predExpr">Predicate expression.</param>
        /// <returns>First entity that matches the predicate.</returns>
        T GetEntity<T>(Expression<Func<T, bool>> predExpr)
            where T : new();

        /// <summary>
        /// Gets the last enitiy in the database that matches the predicate expression.
        /// </summary>
        /// <typeparam name="T">Entity type eg. <code>GetFirstElement<PostalCode></code>.</typeparam>
        /// <typeparam name="U">Key type in which the descending</typeparam>
        /// <param name="predExpr">Predicate expression.</param>
        /// <param name="descendingExpr">Descending expression.</param>
        T GetLastEntity<T, U>(Expression<Func<T, bool>> predExpr, Expression<Func<T, U>> descendingExpr)
            where T : new();

        /// <summary>
        /// Gets all enities that match the predict expression.
        /// </summary>
        /// <typeparam name="T">Entity type eg. <code>GetFirstElement<PostalCode></code>.</typeparam>
        /// <param name="predExpr">Predicate expression.</param>
        /// <returns>List of all entities that match the predict expr.</returns>
        List<T> GetEntities<T>(Expression<Func<T, bool>> predExpr)
            where T : new();

        /// <summary>
        /// Gets all entities in the database of type T.
        /// </summary>
        /// <typeparam name="T">Entity type eg. <code>GetFirstElement<PostalCode></code>.</typeparam>
        /// <returns>All entities of type T in the database.</returns>
        List<T> GetAllEntities<T>()
            where T : new();

        /// <summary>
        /// Inserts a new entity into the database.
        /// </summary>
        /// <param name="entity">Entity to insert.</param>
        /// <returns>Number of sucesfully added objects.</returns>
        int InsertEntity(object entity);

        /// <summary>
        /// Updates the values of the supplied value in the database.
        /// </summary>
        /// <param name="entity">Entity to find and update.</param>
        /// <returns>Number of succesfully changed objects.</returns>
        int UpdateEntity(object entity);

        /// <summary>
        /// Updates the values of the supplied value in the database.
        /// </summary>
        /// <param name="entities">Enitities to find and update.</param>
        /// <returns>Number of succesfully changed objects.</returns>
        int UpdateAllEntities(IEnumerable<object> entities);

        /// <summary>
        /// Inserts or replaces an existing entity in the database.
        /// </summary>
        /// <param name="entity">Entity to insert or replace.</param>
        /// <returns>Number of succesfully changed objects.</returns>
        int InsertOrReplaceEntity(object entity);

        /// <summary>
        /// Deletes a given entity from the database.
        /// </summary>
        /// <param name="entity">Entity to delete.</param>
        /// <returns>Number of succesfully deleted entities.</returns>
        int DeleteEntity(object entity);

        /// <summary>
        /// Removes all entities of the given type from the database.
        /// </summary>
        /// <typeparam name="T">Entity type.</typeparam>
        /// <returns>Number of deleted entities.</returns>
        int DeleteAllEntities<T>();

        /// <summary>
        /// Synchronous despite the Async suffix; deletes every entity matching the predicate and
        /// returns the number of matches found.
        /// </summary>
        int DeleteEntitiesAsync<T>(Expression<Func<T, bool>> predExpr)
            where T : new();
    }
}
