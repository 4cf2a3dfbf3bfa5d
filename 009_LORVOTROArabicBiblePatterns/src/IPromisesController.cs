/*
 * Gives access to the data source that holds the Bible promises.
 */
using LORVOTRO.ArabicBible.Interfaces;

namespace LORVOTRO.ArabicBible.Patterns
{
    public interface IPromisesController
    {
        IBiblePromisesDataSource PromisesDataSource { get; }
    }
}
