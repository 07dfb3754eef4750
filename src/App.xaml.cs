using System.Windows;

namespace TransgenTextureSize
{
    public partial class App : Application
    {
    }
}
