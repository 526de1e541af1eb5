// Stand-in for Microsoft.Xaml.Behaviors.Wpf, which no registry here serves: the sound action, a plain class with its constructor.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
