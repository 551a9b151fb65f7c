/*
 * Builds a product.
 */
namespace Drametix.GeoDin.Importer.Domain.Builder.Abstract;

public interface IBuilder<out T>
{
    T Build();
}
