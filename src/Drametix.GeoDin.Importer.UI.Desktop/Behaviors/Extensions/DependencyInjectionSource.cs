/*
 * Two WPF helpers, one that forces a render pass and a markup extension that resolves objects
 * through a static resolver.
 */
namespace Drametix.GeoDin.Importer.UI.Desktop.Behaviors.Extensions;

using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;

public static class ElementExtensions
{
    private static Action EmptyDelegate = delegate () { };

    public static void Refresh( this UIElement uiElement )
    {
        // Blocks until the dispatcher has run its queued work down to render priority, so pending
        // layout and drawing finish first.
        uiElement.Dispatcher.Invoke( DispatcherPriority.Render, EmptyDelegate );
    }
}

public class DependencyInjectionSource : MarkupExtension
{
    public static Func<Type, object, string, object> Resolver { get; set; }

    public Type Type { get; set; }

    public object Key { get; set; }

    public string Name { get; set; }

    public override object ProvideValue( IServiceProvider serviceProvider )
    {
        // Returns null when no resolver has been assigned.
        return Resolver?.Invoke( Type, Key, Name );
    }
}
