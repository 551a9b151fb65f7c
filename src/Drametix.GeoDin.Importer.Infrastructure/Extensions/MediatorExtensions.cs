/*
 * Turns a MediatR request type into a reusable delegate that sends each request through a mediator
 * resolved from its own async service scope.
 */
using CSharpFunctionalExtensions;
using MediatR;
using Microsoft.Extensions.DependencyInjection;

namespace Drametix.GeoDin.Importer.Infrastructure.Extensions;

public static class MediatorExtensions
{
    /// <summary>
    /// Create an abstracted command.
    /// </summary>
    /// <typeparam name="TRequest">The fully qualified class name of this command</typeparam>
    /// <typeparam name="TResponse">The Result type of the command</typeparam>
    /// <param name="serviceProvider">The service provider</param>
    /// <returns>A <see cref="Func{TRequest, CancellationToken, Task}"/></returns>
    public static Func<TRequest,CancellationToken,Task<Result<TResponse>>> CreateCommand<TRequest,TResponse> (this IServiceProvider serviceProvider)
        where TRequest:IRequest<Result<TResponse>>
        => async (request, token) =>
        {
            // A new scope per call gives scoped handlers and their dependencies a lifetime of one
            // request. The scope is disposed only after the response has been awaited.
            await using var scope = serviceProvider.CreateAsyncScope ();
            var mediator = scope.ServiceProvider.GetRequiredService<IMediator> ();
            return await mediator.Send (request, token);
        };
}
