// Stand-in for the Panuon.UI package, which the NuGet registry here does not serve: only the
// window class that the program uses, as a plain WPF Window. The real package replaces it on Windows.
using System.Windows;

namespace Panuon.UI
{
    public class PUWindow : Window
    {
    }
}
